-- STAND-IN FOR THE ERP: sample data for MonitorFiscal's database.
--
-- The company's ERP (not part of MonitorFiscal) is what fills this database with the company,
-- its parameters, clients, orders, register movements and the NF-e / RPS waiting to be sent.
-- This file plays that role so the program has something to list, send, cancel and reverse.
-- Load it after the schema, into an empty database:
--   psql -v ON_ERROR_STOP=1 -d <base> -f db/schema.sql -f stubs/erp_exemplo.sql
--
-- Login: CNPJ 11222333000181, senha teste123 (kept as typed; the program compares it as is).
-- Environment: homologação (parameters 46, 47 and 52 = 2); NFS-e generator 1 (Ginfes,
-- empresa.gerador_nfse); last RPS batch number 41 (parameter 50).
--
--   NF-e (nota uso 6, modelo_nota 9)      situation
--     1  order 1001  Alfa Equipamentos     to be sent (no recibo, no protocolo, no error)
--     2  order 1002  Maria A. dos Santos   authorised (recibo + protocolo)
--     3  order 1003  Alfa Equipamentos     rejected by the SEFAZ (motivo_erro_retorno_nfe)
--     4  order 1004  Maria A. dos Santos   cancelled (status false, motivo_cancelamento)
--     5, 6   copies of 1 to be sent; the XML of 6 lacks the emitente CNPJ (rejected)
--   RPS (nota uso 12, modelo_nota 12)
--     1  order 2001  Alfa Equipamentos     to be sent (numero 0)
--     2  order 2002  Alfa Equipamentos     NFS-e 15 issued (numero, código de verificação);
--                                          its order also sells a product from a batch, so
--                                          a reversal moves estoque and produtos_lote
--     3  order 2003  Maria A. dos Santos   rejected by the city (motivo_erro_retorno_nfe)
-- Every document has its order (pedido, pedido_item -> estoque), the register movement that
-- links document and order (caixa_movimento nota/modelo_nota/pedido, as estorno looks it up),
-- and its ledger entry (corrente), bill (titulos) and cost-centre split (centro_custo_m),
-- joined by nrocomum.

-- The company (empresa_id 1 everywhere below); NFS-e generator 1 = Ginfes
INSERT INTO empresa (empresa_id, nome, cgc_cic, senha, cidade, uf, inscricao_municipal, codigo_municipio, gerador_nfse) VALUES
  (1, 'EXEMPLO TECNOLOGIA E SERVICOS LTDA', '11222333000181', 'teste123', 'Ribeirão Preto', 'SP', '123456', 3543402, 1);

-- 46/47/52 ambiente NF-e/NFC-e/NFS-e (2 = homologação), 50 last RPS batch used,
-- 53 decimal places of quantities
INSERT INTO empresa_parametro (empresa_id, item, campo_valor) VALUES
  (1, 46, 2), (1, 47, 2), (1, 50, 41), (1, 52, 2), (1, 53, 2);

-- Clients 1 and 2, seller 3
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (1, 'ALFA EQUIPAMENTOS INDUSTRIAIS LTDA', '45723186000145'),
  (2, 'MARIA APARECIDA DOS SANTOS', '12345678909'),
  (3, 'CARLOS EDUARDO FERREIRA', '98765432100');
-- tipo 3 / local 1 = e-mail (only client 1 has one); tipo 1 = telephone
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES
  (1, 3, 1, 'compras@alfa-equipamentos.example'),
  (1, 1, 1, '(11) 3222-0000'),
  (2, 1, 1, '(16) 98888-0000');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cidade) VALUES
  (1, 1, 'São Paulo'), (2, 1, 'Ribeirão Preto'), (3, 1, 'Ribeirão Preto');
-- tipo_cadastro 1 = client, 4 = seller (seller number 1 = pedido.vendedor)
INSERT INTO empresa_clientes (empresa_id, cliente_id, numero, tipo_cadastro) VALUES
  (1, 1, 1, 1), (1, 2, 2, 1), (1, 3, 1, 4);

-- Payment forms (tabela 25), the caixa_movimento.tipo values
INSERT INTO tabelasitens (record_id, tabela_id, item, descricao) VALUES
  (1, 25, 1, 'DINHEIRO'), (2, 25, 2, 'CARTAO DE CREDITO'), (3, 25, 3, 'BOLETO BANCARIO');

-- Stock: two products and two services
INSERT INTO estoque (record_id, empresa_id, codigo, quantidade, icmsv, aliquota, situacao) VALUES
  (1, 1, 'P001', 500.000, 0, 0, true),
  (2, 1, 'P002', 20.000, 0, 0, true),
  (3, 1, 'S001', 0, 0, 0, true),
  (4, 1, 'S002', 0, 0, 0, true);
-- A batch of P001 (pedido_item.lotes of order 2002 points at it)
INSERT INTO produtos_lote (record_id, quantidade) VALUES (1, 180.000);

-- ===================== NF-e =====================

-- NF-e 1: to be sent
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 1001, 1, 1, 5001, 0, '2026-12-01', '2026-12-03 18:00', '2026-12-01', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 1001, 1, 2, 'P002', 'ROTEADOR WIRELESS AC1200', 1.000, 1, false, 1, '', 0, true, false),
  (1, 1, 1001, 2, 1, 'P001', 'CABO DE REDE CAT6 UTP AZUL', 30.000, 1, false, 1, '', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 6, 9, 1, 1, 0, 1001, 1, '2026-12-01', '09:40:00', 494.90, true, false, '35261211222333000181550010000000011408273169', 0, '', '', '', '', '', false,
   '<NFe xmlns="http://www.portalfiscal.inf.br/nfe"><infNFe Id="NFe35261211222333000181550010000000011408273169" versao="4.00"><ide><cUF>35</cUF><cNF>40827316</cNF><natOp>VENDA DE MERCADORIA</natOp><mod>55</mod><serie>1</serie><nNF>1</nNF><dhEmi>2026-12-01T09:40:00-03:00</dhEmi><dhSaiEnt>2026-12-01T09:40:00-03:00</dhSaiEnt><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3543402</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>9</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>ERP Exemplo 1.0</verProc></ide><emit><CNPJ>11222333000181</CNPJ><xNome>Exemplo Tecnologia e Servicos Ltda</xNome><xFant>Exemplo Tecnologia</xFant><enderEmit><xLgr>Avenida Presidente Vargas</xLgr><nro>1000</nro><xBairro>Jardim America</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14020260</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1633330000</fone></enderEmit><IE>582123453016</IE><CRT>1</CRT></emit><dest><CNPJ>45723186000145</CNPJ><xNome>NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL</xNome><enderDest><xLgr>Rua Quinze de Novembro</xLgr><nro>250</nro><xBairro>Centro</xBairro><cMun>3550308</cMun><xMun>Sao Paulo</xMun><UF>SP</UF><CEP>01013001</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1132220000</fone></enderDest><indIEDest>1</indIEDest><IE>114567899021</IE><email>compras@alfa-equipamentos.example</email></dest><det nItem="1"><prod><cProd>P002</cProd><cEAN>SEM GTIN</cEAN><xProd>ROTEADOR WIRELESS AC1200</xProd><NCM>85176259</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom><vUnCom>389.9000000000</vUnCom><vProd>389.90</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>1.0000</qTrib><vUnTrib>389.9000000000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS><PIS><PISOutr><CST>99</CST><vBC>0.00</vBC><pPIS>0.0000</pPIS><vPIS>0.00</vPIS></PISOutr></PIS><COFINS><COFINSOutr><CST>99</CST><vBC>0.00</vBC><pCOFINS>0.0000</pCOFINS><vCOFINS>0.00</vCOFINS></COFINSOutr></COFINS></imposto></det><det nItem="2"><prod><cProd>P001</cProd><cEAN>SEM GTIN</cEAN><xProd>CABO DE REDE CAT6 UTP AZUL</xProd><NCM>85444900</NCM><CFOP>5102</CFOP><uCom>M</uCom><qCom>30.0000</qCom><vUnCom>3.5000000000</vUnCom><vProd>105.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>M</uTrib><qTrib>30.0000</qTrib><vUnTrib>3.5000000000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS><PIS><PISOutr><CST>99</CST><vBC>0.00</vBC><pPIS>0.0000</pPIS><vPIS>0.00</vPIS></PISOutr></PIS><COFINS><COFINSOutr><CST>99</CST><vBC>0.00</vBC><pCOFINS>0.0000</pCOFINS><vCOFINS>0.00</vCOFINS></COFINSOutr></COFINS></imposto></det><total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>494.90</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>494.90</vNF></ICMSTot></total><transp><modFrete>9</modFrete></transp><pag><detPag><tPag>15</tPag><vPag>494.90</vPag></detPag></pag><infAdic><infCpl>DOCUMENTO EMITIDO POR ME OU EPP OPTANTE PELO SIMPLES NACIONAL. NAO GERA DIREITO A CREDITO FISCAL DE IPI.</infCpl></infAdic></infNFe></NFe>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 6, 9, 1, 'P002', true, 0),
  (1, 6, 9, 1, 'P001', true, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 1001, 1, 9, 0, 3, 5001, '1001/1', 'CAIXA GERAL - NF-E 1');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 1001, 5001, 1, false, true, 'VENDAS - NF-E 1');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 5001, '1001/1', 494.90, 494.90, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 5001, 2);

-- NF-e 2: authorised
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 1002, 2, 1, 5002, 0, '2026-12-02', '2026-12-04 18:00', '2026-12-02', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 1002, 1, 2, 'P002', 'ROTEADOR WIRELESS AC1200', 1.000, 1, false, 1, '', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 6, 9, 2, 1, 0, 1002, 2, '2026-12-02', '14:05:00', 389.90, true, false, '35261211222333000181550010000000021173640253', 1, '351000000045677', '135260000045678', '', '100 - Autorizado o uso da NF-e', '', false,
   '<NFe xmlns="http://www.portalfiscal.inf.br/nfe"><infNFe Id="NFe35261211222333000181550010000000021173640253" versao="4.00"><ide><cUF>35</cUF><cNF>17364025</cNF><natOp>VENDA DE MERCADORIA</natOp><mod>55</mod><serie>1</serie><nNF>2</nNF><dhEmi>2026-12-02T14:05:00-03:00</dhEmi><dhSaiEnt>2026-12-02T14:05:00-03:00</dhSaiEnt><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3543402</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>3</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>ERP Exemplo 1.0</verProc></ide><emit><CNPJ>11222333000181</CNPJ><xNome>Exemplo Tecnologia e Servicos Ltda</xNome><xFant>Exemplo Tecnologia</xFant><enderEmit><xLgr>Avenida Presidente Vargas</xLgr><nro>1000</nro><xBairro>Jardim America</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14020260</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1633330000</fone></enderEmit><IE>582123453016</IE><CRT>1</CRT></emit><dest><CPF>12345678909</CPF><xNome>NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL</xNome><enderDest><xLgr>Rua Amador Bueno</xLgr><nro>48</nro><xBairro>Centro</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14010070</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>16988880000</fone></enderDest><indIEDest>9</indIEDest></dest><det nItem="1"><prod><cProd>P002</cProd><cEAN>SEM GTIN</cEAN><xProd>ROTEADOR WIRELESS AC1200</xProd><NCM>85176259</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom><vUnCom>389.9000000000</vUnCom><vProd>389.90</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>1.0000</qTrib><vUnTrib>389.9000000000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS><PIS><PISOutr><CST>99</CST><vBC>0.00</vBC><pPIS>0.0000</pPIS><vPIS>0.00</vPIS></PISOutr></PIS><COFINS><COFINSOutr><CST>99</CST><vBC>0.00</vBC><pCOFINS>0.0000</pCOFINS><vCOFINS>0.00</vCOFINS></COFINSOutr></COFINS></imposto></det><total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>389.90</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>389.90</vNF></ICMSTot></total><transp><modFrete>9</modFrete></transp><pag><detPag><tPag>01</tPag><vPag>389.90</vPag></detPag></pag><infAdic><infCpl>DOCUMENTO EMITIDO POR ME OU EPP OPTANTE PELO SIMPLES NACIONAL. NAO GERA DIREITO A CREDITO FISCAL DE IPI.</infCpl></infAdic></infNFe></NFe>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 6, 9, 2, 'P002', true, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 1002, 2, 9, 0, 1, 5002, '1002/1', 'CAIXA GERAL - NF-E 2');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 1002, 5002, 1, false, true, 'VENDAS - NF-E 2');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 5002, '1002/1', 389.90, 389.90, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 5002, 2);

-- NF-e 3: rejected
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 1003, 1, 1, 5003, 0, '2026-12-03', '2026-12-05 18:00', '2026-12-03', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 1003, 1, 1, 'P001', 'CABO DE REDE CAT6 UTP AZUL', 100.000, 1, false, 1, '', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 6, 9, 3, 1, 0, 1003, 1, '2026-12-03', '11:20:00', 350.00, true, false, '35261211222333000181550010000000031620391840', 2, '351000000045690', '', '225 - Rejeicao: Falha no Schema XML do lote de NFe', '225 - Rejeicao: Falha no Schema XML do lote de NFe', '', false,
   '<NFe xmlns="http://www.portalfiscal.inf.br/nfe"><infNFe Id="NFe35261211222333000181550010000000031620391840" versao="4.00"><ide><cUF>35</cUF><cNF>62039184</cNF><natOp>VENDA DE MERCADORIA</natOp><mod>55</mod><serie>1</serie><nNF>3</nNF><dhEmi>2026-12-03T11:20:00-03:00</dhEmi><dhSaiEnt>2026-12-03T11:20:00-03:00</dhSaiEnt><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3543402</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>0</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>ERP Exemplo 1.0</verProc></ide><emit><CNPJ>11222333000181</CNPJ><xNome>Exemplo Tecnologia e Servicos Ltda</xNome><xFant>Exemplo Tecnologia</xFant><enderEmit><xLgr>Avenida Presidente Vargas</xLgr><nro>1000</nro><xBairro>Jardim America</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14020260</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1633330000</fone></enderEmit><IE>582123453016</IE><CRT>1</CRT></emit><dest><CNPJ>45723186000145</CNPJ><xNome>NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL</xNome><enderDest><xLgr>Rua Quinze de Novembro</xLgr><nro>250</nro><xBairro>Centro</xBairro><cMun>3550308</cMun><xMun>Sao Paulo</xMun><UF>SP</UF><CEP>01013001</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1132220000</fone></enderDest><indIEDest>1</indIEDest><IE>114567899021</IE><email>compras@alfa-equipamentos.example</email></dest><det nItem="1"><prod><cProd>P001</cProd><cEAN>SEM GTIN</cEAN><xProd>CABO DE REDE CAT6 UTP AZUL</xProd><NCM>85444900</NCM><CFOP>5102</CFOP><uCom>M</uCom><qCom>100.0000</qCom><vUnCom>3.5000000000</vUnCom><vProd>350.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>M</uTrib><qTrib>100.0000</qTrib><vUnTrib>3.5000000000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS><PIS><PISOutr><CST>99</CST><vBC>0.00</vBC><pPIS>0.0000</pPIS><vPIS>0.00</vPIS></PISOutr></PIS><COFINS><COFINSOutr><CST>99</CST><vBC>0.00</vBC><pCOFINS>0.0000</pCOFINS><vCOFINS>0.00</vCOFINS></COFINSOutr></COFINS></imposto></det><total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>350.00</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>350.00</vNF></ICMSTot></total><transp><modFrete>9</modFrete></transp><pag><detPag><tPag>15</tPag><vPag>350.00</vPag></detPag></pag><infAdic><infCpl>DOCUMENTO EMITIDO POR ME OU EPP OPTANTE PELO SIMPLES NACIONAL. NAO GERA DIREITO A CREDITO FISCAL DE IPI.</infCpl></infAdic></infNFe></NFe>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 6, 9, 3, 'P001', true, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 1003, 3, 9, 0, 3, 5003, '1003/1', 'CAIXA GERAL - NF-E 3');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 1003, 5003, 1, false, true, 'VENDAS - NF-E 3');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 5003, '1003/1', 350.00, 350.00, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 5003, 2);

-- NF-e 4: cancelled
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 1004, 2, 1, 5004, 0, '2026-12-04', '2026-12-06 18:00', '2026-12-04', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 1004, 1, 1, 'P001', 'CABO DE REDE CAT6 UTP AZUL', 10.000, 1, false, 1, '', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 6, 9, 4, 1, 0, 1004, 2, '2026-12-04', '16:30:00', 35.00, false, false, '35261211222333000181550010000000041851027360', 3, '351000000045702', '135260000045703', '', '135 - Evento registrado e vinculado a NF-e', 'Cliente desistiu da compra antes da entrega da mercadoria', false,
   '<NFe xmlns="http://www.portalfiscal.inf.br/nfe"><infNFe Id="NFe35261211222333000181550010000000041851027360" versao="4.00"><ide><cUF>35</cUF><cNF>85102736</cNF><natOp>VENDA DE MERCADORIA</natOp><mod>55</mod><serie>1</serie><nNF>4</nNF><dhEmi>2026-12-04T16:30:00-03:00</dhEmi><dhSaiEnt>2026-12-04T16:30:00-03:00</dhSaiEnt><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3543402</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>0</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>ERP Exemplo 1.0</verProc></ide><emit><CNPJ>11222333000181</CNPJ><xNome>Exemplo Tecnologia e Servicos Ltda</xNome><xFant>Exemplo Tecnologia</xFant><enderEmit><xLgr>Avenida Presidente Vargas</xLgr><nro>1000</nro><xBairro>Jardim America</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14020260</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>1633330000</fone></enderEmit><IE>582123453016</IE><CRT>1</CRT></emit><dest><CPF>12345678909</CPF><xNome>NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL</xNome><enderDest><xLgr>Rua Amador Bueno</xLgr><nro>48</nro><xBairro>Centro</xBairro><cMun>3543402</cMun><xMun>Ribeirao Preto</xMun><UF>SP</UF><CEP>14010070</CEP><cPais>1058</cPais><xPais>Brasil</xPais><fone>16988880000</fone></enderDest><indIEDest>9</indIEDest></dest><det nItem="1"><prod><cProd>P001</cProd><cEAN>SEM GTIN</cEAN><xProd>CABO DE REDE CAT6 UTP AZUL</xProd><NCM>85444900</NCM><CFOP>5102</CFOP><uCom>M</uCom><qCom>10.0000</qCom><vUnCom>3.5000000000</vUnCom><vProd>35.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>M</uTrib><qTrib>10.0000</qTrib><vUnTrib>3.5000000000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS><PIS><PISOutr><CST>99</CST><vBC>0.00</vBC><pPIS>0.0000</pPIS><vPIS>0.00</vPIS></PISOutr></PIS><COFINS><COFINSOutr><CST>99</CST><vBC>0.00</vBC><pCOFINS>0.0000</pCOFINS><vCOFINS>0.00</vCOFINS></COFINSOutr></COFINS></imposto></det><total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>35.00</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>35.00</vNF></ICMSTot></total><transp><modFrete>9</modFrete></transp><pag><detPag><tPag>01</tPag><vPag>35.00</vPag></detPag></pag><infAdic><infCpl>DOCUMENTO EMITIDO POR ME OU EPP OPTANTE PELO SIMPLES NACIONAL. NAO GERA DIREITO A CREDITO FISCAL DE IPI.</infCpl></infAdic></infNFe></NFe>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 6, 9, 4, 'P001', true, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 1004, 4, 9, 0, 1, 5004, '1004/1', 'CAIXA GERAL - NF-E 4');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 1004, 5004, 1, false, true, 'VENDAS - NF-E 4');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 5004, '1004/1', 35.00, 35.00, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 5004, 2);

-- ===================== RPS / NFS-e =====================

-- RPS 1: to be sent
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 2001, 1, 1, 6001, 0, '2026-12-07', '2026-12-09 18:00', '2026-12-07', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 2001, 1, 3, 'S001', 'INSTALACAO DE REDE ESTRUTURADA', 1.000, 2, false, 1, '', 0, true, false);
-- NF-e 5 and 6 (to be sent): copies of NF-e 1 with their own number and chave; the XML of
-- NF-e 6 has lost the emitente's CNPJ, so the SEFAZ rejects it (schema).
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml)
SELECT empresa_id, uso, modelo_nota, 5, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email,
       replace(replace(replace(xml, 'NFe35261211222333000181550010000000011408273169', 'NFe35261211222333000181550010000000051508273160'), '<cNF>40827316</cNF>', '<cNF>50827316</cNF>'), '<nNF>1</nNF>', '<nNF>5</nNF>')
  FROM nota WHERE uso = 6 AND modelo_nota = 9 AND nota = 1
UNION ALL
SELECT empresa_id, uso, modelo_nota, 6, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email,
       regexp_replace(replace(replace(replace(xml, 'NFe35261211222333000181550010000000011408273169', 'NFe35261211222333000181550010000000061608273169'), '<cNF>40827316</cNF>', '<cNF>60827316</cNF>'), '<nNF>1</nNF>', '<nNF>6</nNF>'), '(<emit>)<CNPJ>[0-9]+</CNPJ>', '\1')
  FROM nota WHERE uso = 6 AND modelo_nota = 9 AND nota = 1;

INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 12, 12, 1, 1, 0, 2001, 1, '2026-12-07', '09:00:00', 250.00, true, false, 'RPS000000001', 0, '', '', '', '', '', false,
   '<tipos:Rps xmlns:tipos="http://www.ginfes.com.br/tipos_v03.xsd"><tipos:InfRps Id="RPS000000001"><tipos:IdentificacaoRps><tipos:Numero>1</tipos:Numero><tipos:Serie>1</tipos:Serie><tipos:Tipo>1</tipos:Tipo></tipos:IdentificacaoRps><tipos:DataEmissao>2026-12-07T09:00:00</tipos:DataEmissao><tipos:NaturezaOperacao>1</tipos:NaturezaOperacao><tipos:OptanteSimplesNacional>1</tipos:OptanteSimplesNacional><tipos:IncentivadorCultural>2</tipos:IncentivadorCultural><tipos:Status>1</tipos:Status><tipos:Servico><tipos:Valores><tipos:ValorServicos>250.00</tipos:ValorServicos><tipos:IssRetido>2</tipos:IssRetido><tipos:ValorIss>12.50</tipos:ValorIss><tipos:BaseCalculo>250.00</tipos:BaseCalculo><tipos:Aliquota>0.05</tipos:Aliquota><tipos:ValorLiquidoNfse>250.00</tipos:ValorLiquidoNfse></tipos:Valores><tipos:ItemListaServico>14.02</tipos:ItemListaServico><tipos:Discriminacao>INSTALACAO DE REDE ESTRUTURADA x 1.00</tipos:Discriminacao><tipos:CodigoMunicipio>3543402</tipos:CodigoMunicipio></tipos:Servico><tipos:Prestador><tipos:Cnpj>11222333000181</tipos:Cnpj><tipos:InscricaoMunicipal>123456</tipos:InscricaoMunicipal></tipos:Prestador><tipos:Tomador><tipos:IdentificacaoTomador><tipos:CpfCnpj><tipos:Cnpj>45723186000145</tipos:Cnpj></tipos:CpfCnpj></tipos:IdentificacaoTomador><tipos:RazaoSocial>ALFA EQUIPAMENTOS INDUSTRIAIS LTDA</tipos:RazaoSocial><tipos:Endereco><tipos:Endereco>Rua Quinze de Novembro</tipos:Endereco><tipos:Numero>250</tipos:Numero><tipos:Bairro>Centro</tipos:Bairro><tipos:CodigoMunicipio>3550308</tipos:CodigoMunicipio><tipos:Uf>SP</tipos:Uf><tipos:Cep>01013001</tipos:Cep></tipos:Endereco><tipos:Contato><tipos:Email>compras@alfa-equipamentos.example</tipos:Email></tipos:Contato></tipos:Tomador></tipos:InfRps></tipos:Rps>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 12, 12, 1, 'S001', false, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 2001, 1, 12, 0, 3, 6001, '2001/1', 'CAIXA GERAL - RPS 1');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 2001, 6001, 1, false, true, 'VENDAS - RPS 1');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 6001, '2001/1', 250.00, 250.00, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 6001, 2);

-- RPS 2: NFS-e issued
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 2002, 1, 1, 6002, 0, '2026-12-08', '2026-12-10 18:00', '2026-12-08', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 2002, 1, 3, 'S001', 'INSTALACAO DE REDE ESTRUTURADA', 1.000, 2, false, 1, '', 0, true, false),
  (1, 1, 2002, 2, 1, 'P001', 'CABO DE REDE CAT6 UTP AZUL', 20.000, 1, false, 1, 'L2026-11;20.000;2026-11-20;2027-11-20;1|', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 12, 12, 2, 1, 15, 2002, 1, '2026-12-08', '10:30:00', 320.00, true, false, 'RPS000000002', 41, '000000000784512', 'K7XQ2M9AB', '', '', '', false,
   '<tipos:Rps xmlns:tipos="http://www.ginfes.com.br/tipos_v03.xsd"><tipos:InfRps Id="RPS000000002"><tipos:IdentificacaoRps><tipos:Numero>2</tipos:Numero><tipos:Serie>1</tipos:Serie><tipos:Tipo>1</tipos:Tipo></tipos:IdentificacaoRps><tipos:DataEmissao>2026-12-08T10:30:00</tipos:DataEmissao><tipos:NaturezaOperacao>1</tipos:NaturezaOperacao><tipos:OptanteSimplesNacional>1</tipos:OptanteSimplesNacional><tipos:IncentivadorCultural>2</tipos:IncentivadorCultural><tipos:Status>1</tipos:Status><tipos:Servico><tipos:Valores><tipos:ValorServicos>320.00</tipos:ValorServicos><tipos:IssRetido>2</tipos:IssRetido><tipos:ValorIss>16.00</tipos:ValorIss><tipos:BaseCalculo>320.00</tipos:BaseCalculo><tipos:Aliquota>0.05</tipos:Aliquota><tipos:ValorLiquidoNfse>320.00</tipos:ValorLiquidoNfse></tipos:Valores><tipos:ItemListaServico>14.02</tipos:ItemListaServico><tipos:Discriminacao>INSTALACAO DE REDE ESTRUTURADA x 1.00; CABO DE REDE CAT6 UTP AZUL x 20.00</tipos:Discriminacao><tipos:CodigoMunicipio>3543402</tipos:CodigoMunicipio></tipos:Servico><tipos:Prestador><tipos:Cnpj>11222333000181</tipos:Cnpj><tipos:InscricaoMunicipal>123456</tipos:InscricaoMunicipal></tipos:Prestador><tipos:Tomador><tipos:IdentificacaoTomador><tipos:CpfCnpj><tipos:Cnpj>45723186000145</tipos:Cnpj></tipos:CpfCnpj></tipos:IdentificacaoTomador><tipos:RazaoSocial>ALFA EQUIPAMENTOS INDUSTRIAIS LTDA</tipos:RazaoSocial><tipos:Endereco><tipos:Endereco>Rua Quinze de Novembro</tipos:Endereco><tipos:Numero>250</tipos:Numero><tipos:Bairro>Centro</tipos:Bairro><tipos:CodigoMunicipio>3550308</tipos:CodigoMunicipio><tipos:Uf>SP</tipos:Uf><tipos:Cep>01013001</tipos:Cep></tipos:Endereco><tipos:Contato><tipos:Email>compras@alfa-equipamentos.example</tipos:Email></tipos:Contato></tipos:Tomador></tipos:InfRps></tipos:Rps>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 12, 12, 2, 'S001', false, 0),
  (1, 12, 12, 2, 'P001', true, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 2002, 2, 12, 0, 3, 6002, '2002/1', 'CAIXA GERAL - RPS 2');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 2002, 6002, 1, false, true, 'VENDAS - RPS 2');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 6002, '2002/1', 320.00, 320.00, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 6002, 2);

-- RPS 3: rejected
INSERT INTO pedido (empresa_id, uso, pedido, cliente_id, vendedor, nrocomum, n_os, emissao, entrega, lancamento, situacao, entregue, caixa, em_uso, atualizou_estoque) VALUES
  (1, 1, 2003, 2, 1, 6003, 0, '2026-12-09', '2026-12-11 18:00', '2026-12-09', true, true, true, false, true);
INSERT INTO pedido_item (empresa_id, uso, pedido, item, estoque_id, codigo, produto, quantidade, tipo_produto, operacao, centro_custo, lotes, teto, atualizou_estoque, trigger) VALUES
  (1, 1, 2003, 1, 4, 'S002', 'MANUTENCAO PREVENTIVA DE REDE (HORA)', 2.000, 2, false, 1, '', 0, true, false);
INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, hora_saida, total, status, estornada, nfe_chave_acesso, lote_nfe, recibo_nfe, protocolo_nfe, motivo_erro_retorno_nfe, resposta_situacao, motivo_cancelamento, email, xml) VALUES
  (1, 12, 12, 3, 1, 0, 2003, 2, '2026-12-09', '15:45:00', 180.00, true, false, 'RPS000000003', 0, '', '', E'E160-Arquivo em desacordo com o XML Schema.\nVerifique o XML do RPS.', '', '', false,
   '<tipos:Rps xmlns:tipos="http://www.ginfes.com.br/tipos_v03.xsd"><tipos:InfRps Id="RPS000000003"><tipos:IdentificacaoRps><tipos:Numero>3</tipos:Numero><tipos:Serie>1</tipos:Serie><tipos:Tipo>1</tipos:Tipo></tipos:IdentificacaoRps><tipos:DataEmissao>2026-12-09T15:45:00</tipos:DataEmissao><tipos:NaturezaOperacao>1</tipos:NaturezaOperacao><tipos:OptanteSimplesNacional>1</tipos:OptanteSimplesNacional><tipos:IncentivadorCultural>2</tipos:IncentivadorCultural><tipos:Status>1</tipos:Status><tipos:Servico><tipos:Valores><tipos:ValorServicos>180.00</tipos:ValorServicos><tipos:IssRetido>2</tipos:IssRetido><tipos:ValorIss>9.00</tipos:ValorIss><tipos:BaseCalculo>180.00</tipos:BaseCalculo><tipos:Aliquota>0.05</tipos:Aliquota><tipos:ValorLiquidoNfse>180.00</tipos:ValorLiquidoNfse></tipos:Valores><tipos:ItemListaServico>14.02</tipos:ItemListaServico><tipos:Discriminacao>MANUTENCAO PREVENTIVA DE REDE (HORA) x 2.00</tipos:Discriminacao><tipos:CodigoMunicipio>3543402</tipos:CodigoMunicipio></tipos:Servico><tipos:Prestador><tipos:Cnpj>11222333000181</tipos:Cnpj><tipos:InscricaoMunicipal>123456</tipos:InscricaoMunicipal></tipos:Prestador><tipos:Tomador><tipos:IdentificacaoTomador><tipos:CpfCnpj><tipos:Cpf>12345678909</tipos:Cpf></tipos:CpfCnpj></tipos:IdentificacaoTomador><tipos:RazaoSocial>MARIA APARECIDA DOS SANTOS</tipos:RazaoSocial><tipos:Endereco><tipos:Endereco>Rua Amador Bueno</tipos:Endereco><tipos:Numero>48</tipos:Numero><tipos:Bairro>Centro</tipos:Bairro><tipos:CodigoMunicipio>3543402</tipos:CodigoMunicipio><tipos:Uf>SP</tipos:Uf><tipos:Cep>14010070</tipos:Cep></tipos:Endereco></tipos:Tomador></tipos:InfRps></tipos:Rps>');
INSERT INTO nota_item (empresa_id, uso, modelo_nota, nota, codigo, atualizou_estoque, saldo) VALUES
  (1, 12, 12, 3, 'S002', false, 0);
INSERT INTO caixa_movimento (empresa_id, uso, caixa_id, pedido, nota, modelo_nota, cupom, tipo, nrocomum, titulo, nome_conta) VALUES
  (1, 1, 1, 2003, 3, 12, 0, 1, 6003, '2003/1', 'CAIXA GERAL - RPS 3');
INSERT INTO corrente (empresa_id, pedido, nrocomum, historico_id, contra, situacao, nome_conta) VALUES
  (1, 2003, 6003, 1, false, true, 'VENDAS - RPS 3');
INSERT INTO titulos (empresa_id, nrocomum, titulo, valor, saldo, baixas, situacao) VALUES
  (1, 6003, '2003/1', 180.00, 180.00, 0, true);
INSERT INTO centro_custo_m (empresa_id, nrocomum, tipo) VALUES (1, 6003, 2);

-- Released versions of MonitorFiscal (the data center's version check)
INSERT INTO versao_sistema (versao, data) VALUES ('1.0.0.0', '2026-01-05'), ('1.0.1.0', '2026-12-01');

-- Rows above given explicit ids: move their sequences past them
SELECT setval(pg_get_serial_sequence('empresa', 'empresa_id'), (SELECT max(empresa_id) FROM empresa));
SELECT setval(pg_get_serial_sequence('diversos', 'record_id'), (SELECT max(record_id) FROM diversos));
SELECT setval(pg_get_serial_sequence('tabelasitens', 'record_id'), (SELECT max(record_id) FROM tabelasitens));
SELECT setval(pg_get_serial_sequence('estoque', 'record_id'), (SELECT max(record_id) FROM estoque));
SELECT setval(pg_get_serial_sequence('produtos_lote', 'record_id'), (SELECT max(record_id) FROM produtos_lote));
