-- MonitorFiscal: the ERP tables the program reads and writes, in their plainest form.
--
-- The ERP owns this database and fills it; MonitorFiscal only lists, updates and reverses
-- what is there. Every column below is one that the program's SQL names (src/Classes/*.cs,
-- src/Principal*.cs) or that the NF-e / NFS-e lists (the dtNFe and dtNFSe tables of Principal)
-- are filled from. Types follow how the code uses each column: compared with true/false ->
-- boolean; Convert.ToInt32 / unquoted numbers -> integer; quantities and money -> numeric,
-- except where a DataTable declares double; quoted values -> text; dates -> date/timestamp.
-- No constraints besides the primary keys (record_id; empresa_id for empresa), no indexes,
-- no defaults.
--
-- Load:  psql -v ON_ERROR_STOP=1 -d <base> -f db/schema.sql
-- Sample data (stand-in for the ERP): stubs/erp_exemplo.sql.
-- The accounting copy of the NF-e lives in another database: db/prosolnfe.sql.

-- The company (one row per company that uses the program). The login reads it with
--   SELECT * FROM empresa WHERE cgc_cic = @cnpj AND senha = @senha
-- and keeps the row in Principal.dtDadosEmpresa: empresa_id is Principal.Empresa, the
-- empresa_id of every other table; gerador_nfse is Principal.gerador_nfse; csNfse reads
-- cgc_cic, cidade, inscricao_municipal, codigo_municipio; uf gives the NF-e cUF; nome goes
-- to the accounting copy.
CREATE TABLE empresa (
    empresa_id          serial PRIMARY KEY,
    nome                text,
    cgc_cic             text,        -- CNPJ/CPF, digits only (what txtCnpjCpf holds)
    senha               text,        -- compared as typed: the code hashes nothing
    cidade              text,        -- nota_servico.MunicipioPrestador
    uf                  text,        -- "SP" -> cUF 35 (nota_eletronica.codigo_estado)
    inscricao_municipal text,
    codigo_municipio    integer,     -- IBGE code of cidade
    gerador_nfse        integer      -- NFS-e layout: 1 Ginfes, 2 São Paulo, 5 4R, 6 ISSNet/NotaControl
);

-- Company parameters, one row per item. Items used by the program:
--   46 ambiente NF-e, 47 ambiente NFC-e, 52 ambiente NFS-e (1 produção, 2 homologação)
--      -> Principal.dtParametro46_47_52AmbienteNFe
--   50 last RPS batch (lote) number used; csNfse sends campo_valor + 1 and writes it back
--      with "UPDATE empresa_parametro SET campo_valor=<lote>" (an integer literal)
--   53 decimal places of quantities (estorno; 2 when missing)
CREATE TABLE empresa_parametro (
    record_id   serial PRIMARY KEY,
    empresa_id  integer,
    item        integer,
    campo_valor integer
);

-- People and companies of the ERP: clients, sellers...
CREATE TABLE diversos (
    record_id serial PRIMARY KEY,
    nome      text,
    cgc_cic   text                   -- CNPJ or CPF, digits only
);

-- Contacts of a diversos row (empresa_id = diversos.record_id). tipo 3 + local 1 is the
-- e-mail address (descricao), as csNfse's NFS-e query reads it.
CREATE TABLE diversos_contatos (
    record_id  serial PRIMARY KEY,
    empresa_id integer,
    tipo       integer,
    local      integer,
    descricao  text
);

-- Addresses of a diversos row (empresa_id = diversos.record_id); tipo_endereco 1 = main.
CREATE TABLE diversos_enderecos (
    record_id     serial PRIMARY KEY,
    empresa_id    integer,
    tipo_endereco integer,
    cidade        text
);

-- Which diversos rows belong to which company, and as what (tipo_cadastro 4 = seller; the
-- seller's number is pedido.vendedor).
CREATE TABLE empresa_clientes (
    record_id     serial PRIMARY KEY,
    empresa_id    integer,
    cliente_id    integer,           -- diversos.record_id
    numero        integer,
    tipo_cadastro integer
);

-- Fiscal documents. NF-e: uso 6, modelo_nota 9; RPS/NFS-e: uso 12, modelo_nota 12.
--   nota      NF-e number / RPS number          numero   NFS-e number given by the city (0 = none)
--   xml       the unsigned NF-e (<NFe ...>) or the RPS (<tipos:Rps ...>) the program sends
--   status    true = valid, false = cancelled (or voided)   estornada  order reversed
--   recibo_nfe / protocolo_nfe / motivo_erro_retorno_nfe / lote_nfe: what the SEFAZ or the
--   city answered (for an NFS-e protocolo_nfe holds the código de verificação)
--   resposta_situacao  last answer of the SEFAZ ("cStat - xMotivo"; 102 = inutilizada)
--   motivo_cancelamento  the justificativa sent with the cancellation
--   email     true once the document was e-mailed to the client
CREATE TABLE nota (
    record_id               serial PRIMARY KEY,
    empresa_id              integer,
    uso                     integer,
    modelo_nota             integer,
    nota                    integer,
    serie                   integer,
    numero                  integer,
    pedido                  integer,
    cliente_id              integer,   -- diversos.record_id
    data_emissao            date,
    hora_saida              time,      -- estorno reads CAST(hora_saida AS interval)
    total                   double precision,
    status                  boolean,
    estornada               boolean,
    nfe_chave_acesso        text,
    xml                     text,
    lote_nfe                integer,
    recibo_nfe              text,
    protocolo_nfe           text,
    motivo_erro_retorno_nfe text,
    resposta_situacao       text,
    motivo_cancelamento     text,
    email                   boolean
);

-- Items of a fiscal document (estorno clears atualizou_estoque and gives saldo back).
CREATE TABLE nota_item (
    record_id         serial PRIMARY KEY,
    empresa_id        integer,
    uso               integer,
    modelo_nota       integer,
    nota              integer,
    codigo            text,
    atualizou_estoque boolean,
    saldo             numeric
);

-- Sales orders (uso 1). situacao false = reversed; caixa = went through the register.
CREATE TABLE pedido (
    record_id         serial PRIMARY KEY,
    empresa_id        integer,
    uso               integer,
    pedido            integer,
    cliente_id        integer,         -- diversos.record_id
    vendedor          integer,         -- empresa_clientes.numero (tipo_cadastro 4)
    nrocomum          integer,
    n_os              integer,         -- service order, 0 = none
    emissao           date,
    entrega           timestamp,
    lancamento        date,
    situacao          boolean,
    entregue          boolean,
    caixa             boolean,
    em_uso            boolean,
    atualizou_estoque boolean
);

-- Order items. tipo_produto 1 = product (stock moves); operacao false = sale.
-- lotes: batches as "lote;quantidade;...;...;produtos_lote.record_id|..." .
-- uso 23 + teto 16 rows are purchase references whose produto holds an order number.
CREATE TABLE pedido_item (
    record_id         serial PRIMARY KEY,
    empresa_id        integer,
    uso               integer,
    pedido            integer,
    item              integer,
    estoque_id        integer,         -- estoque.record_id
    codigo            text,
    produto           text,
    quantidade        numeric,
    tipo_produto      integer,
    operacao          boolean,
    centro_custo      integer,
    lotes             text,
    teto              integer,
    atualizou_estoque boolean,
    trigger           boolean
);

-- Stock. situacao false = the product is in the recycle bin.
CREATE TABLE estoque (
    record_id  serial PRIMARY KEY,
    empresa_id integer,
    codigo     text,
    quantidade numeric,
    icmsv      numeric,
    aliquota   numeric,
    situacao   boolean
);

CREATE TABLE produtos_lote (
    record_id  serial PRIMARY KEY,
    quantidade numeric
);

-- Register movements (uso 1): link a document (nota + modelo_nota) to its order. tipo is a
-- payment form (tabelasitens, tabela_id 25). caixa_id -1 = taken out of the register.
CREATE TABLE caixa_movimento (
    record_id   serial PRIMARY KEY,
    empresa_id  integer,
    uso         integer,
    caixa_id    integer,
    pedido      integer,
    nota        integer,
    modelo_nota integer,
    cupom       integer,
    tipo        integer,
    nrocomum    integer,
    titulo      text,
    nome_conta  text
);

-- Generic code tables of the ERP (tabela_id 25 = payment forms). No empresa_id: estorno
-- names empresa_id and pedido unqualified next to it.
CREATE TABLE tabelasitens (
    record_id serial PRIMARY KEY,
    tabela_id integer,
    item      integer,
    descricao text
);

-- Ledger entries (situacao false = cancelled); historico_id 1-3 and 20 are sale entries.
CREATE TABLE corrente (
    record_id    serial PRIMARY KEY,
    empresa_id   integer,
    pedido       integer,
    nrocomum     integer,
    historico_id integer,
    contra       boolean,
    situacao     boolean,
    nome_conta   text
);

-- Bills to receive (situacao false = cancelled; baixas = payments recorded).
CREATE TABLE titulos (
    record_id  serial PRIMARY KEY,
    empresa_id integer,
    nrocomum   integer,
    titulo     text,
    valor      numeric,
    saldo      numeric,
    baixas     integer,
    situacao   boolean
);

-- Cost-centre split of a movement (tipo 2 = sale).
CREATE TABLE centro_custo_m (
    record_id  serial PRIMARY KEY,
    empresa_id integer,
    nrocomum   integer,
    tipo       integer
);

CREATE TABLE ordem_servico (
    record_id           serial PRIMARY KEY,
    empresa_id          integer,
    n_os                integer,
    situacao            integer,
    motivo_cancelamento text
);

-- Messages attached to documents; tipo '18' = purchase-note references of an order (numero),
-- descricao "nota_item.record_id;...;...;saldo|...".
CREATE TABLE mensagens (
    record_id  serial PRIMARY KEY,
    empresa_id integer,
    tipo       text,
    numero     integer,
    descricao  text
);

-- Outbox of documents (nota_eletronica.retorno_evento stores a cancellation's procEventoNFe
-- here with situacao 26, email false, mensagem = the chave).
CREATE TABLE atividade_economica (
    record_id    serial PRIMARY KEY,
    empresa_id   integer,
    nota         bigint,
    xml          text,
    situacao     integer,
    email        boolean,
    data_emissao timestamp,
    mensagem     text
);

-- The data center's record of released versions of MonitorFiscal. The version check
-- (Principal.bgUpdate_DoWork, through comandos_sql.Retorna_versao and conecta_prosolnet) reads
--   SELECT versao, data FROM versao_sistema ORDER BY data DESC, versao DESC LIMIT 1
-- and compares versao ("x.y.z.w") with the running Application.ProductVersion.
CREATE TABLE versao_sistema (
    versao text,
    data   date
);
