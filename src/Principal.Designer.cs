using System;
using Meus_Controles;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MonitorFiscal
{
    partial class Principal 
    {      
       
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.pnTopo = new System.Windows.Forms.Panel();
            this.picchecarmdfe = new System.Windows.Forms.PictureBox();
            this.picchecarcte = new System.Windows.Forms.PictureBox();
            this.picchecarcfe = new System.Windows.Forms.PictureBox();
            this.picchecarnfce = new System.Windows.Forms.PictureBox();
            this.picchecarnfe = new System.Windows.Forms.PictureBox();
            this.picdispcte = new System.Windows.Forms.PictureBox();
            this.picdispnfce = new System.Windows.Forms.PictureBox();
            this.picdispnfe = new System.Windows.Forms.PictureBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.piconnfe = new System.Windows.Forms.PictureBox();
            this.piconcfe = new System.Windows.Forms.PictureBox();
            this.piconnfce = new System.Windows.Forms.PictureBox();
            this.piconcte = new System.Windows.Forms.PictureBox();
            this.piconmdfe = new System.Windows.Forms.PictureBox();
            this.picoffnfe = new System.Windows.Forms.PictureBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lbldispcte = new System.Windows.Forms.Label();
            this.lbldispnfce = new System.Windows.Forms.Label();
            this.lbldispnfe = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.lblstatusMDFe = new System.Windows.Forms.Label();
            this.lblstatusCTe = new System.Windows.Forms.Label();
            this.lblstatusCFe = new System.Windows.Forms.Label();
            this.lblstatusNFCe = new System.Windows.Forms.Label();
            this.lblstatusNFe = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.lblmdfeamb = new System.Windows.Forms.Label();
            this.lblcteamb = new System.Windows.Forms.Label();
            this.lblcfeamb = new System.Windows.Forms.Label();
            this.lblnfceamb = new System.Windows.Forms.Label();
            this.lblnfseamb = new System.Windows.Forms.Label();
            this.lblnfeamb = new System.Windows.Forms.Label();
            this.picCertificado = new System.Windows.Forms.PictureBox();
            this.picoffmdfe = new System.Windows.Forms.PictureBox();
            this.picoffcte = new System.Windows.Forms.PictureBox();
            this.picoffnfce = new System.Windows.Forms.PictureBox();
            this.picoffcfe = new System.Windows.Forms.PictureBox();
            this.lblambientecte = new System.Windows.Forms.Label();
            this.lblambientemdfe = new System.Windows.Forms.Label();
            this.lblambientenfce = new System.Windows.Forms.Label();
            this.lblambientecfe = new System.Windows.Forms.Label();
            this.lblambientenfse = new System.Windows.Forms.Label();
            this.lblambientenfe = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pnGeral = new System.Windows.Forms.Panel();
            this.flatTabControl1 = new Meus_Controles.FlatTabControl();
            this.tabNFe = new System.Windows.Forms.TabPage();
            this.pnNFe = new System.Windows.Forms.Panel();
            this.lblQuantidadeNFe = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.chSelecionaTudoNFe = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.gridNFe = new Meus_Controles.Grid3();
            this.selecionarNfe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.enviarNFe = new System.Windows.Forms.DataGridViewImageColumn();
            this.inutilizarNFe = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColCancelarNFe = new System.Windows.Forms.DataGridViewImageColumn();
            this.cceNFe = new System.Windows.Forms.DataGridViewImageColumn();
            this.visualizar_xml_nfe = new System.Windows.Forms.DataGridViewImageColumn();
            this.visualizar_danfe = new System.Windows.Forms.DataGridViewImageColumn();
            this.pedido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data_emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cgc_cic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arquivo_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recibo_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.protocolo_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.estornada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.resposta_situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivo_cancelamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivo_erro_retorno_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.visualizar_receita_nfe = new System.Windows.Forms.DataGridViewImageColumn();
            this.consultar_protocolo_nfe = new System.Windows.Forms.DataGridViewImageColumn();
            this.xml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curva_abc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsNFe = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new System.Data.DataSet();
            this.dtNFe = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dtNFSe = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.pnRodapeNFe = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.listaErrosNFe = new System.Windows.Forms.ListBox();
            this.label71 = new System.Windows.Forms.Label();
            this.listaResultadoEnvioNFe = new System.Windows.Forms.ListBox();
            this.label70 = new System.Windows.Forms.Label();
            this.btnEnviarNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnLimparResultadoNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnLimparListaErrosNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.pnTopoNFe = new System.Windows.Forms.Panel();
            this.pnPesquisaClienteNFe = new System.Windows.Forms.Panel();
            this.lblNomeClienteNFe = new System.Windows.Forms.Label();
            this.btnExcluirClienteNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnPesquisarClienteNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.lblCnpfCpfClienteNFe = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.pnPeriodoNFe = new System.Windows.Forms.Panel();
            this.picseta = new System.Windows.Forms.PictureBox();
            this.btnPesquisarNFePeriodo = new Meus_Controles.BotaoGrad2(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.dtInicioNFe = new System.Windows.Forms.DateTimePicker();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dtFimNFe = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.pnPesquisaNFe = new System.Windows.Forms.Panel();
            this.txtPesquisarNFe = new System.Windows.Forms.TextBox();
            this.btnPesquisarNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnFiltroSituacaoNFe = new System.Windows.Forms.Panel();
            this.comboSituacaoNFe = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tabNFSe = new System.Windows.Forms.TabPage();
            this.pnNFSe = new System.Windows.Forms.Panel();
            this.gridNFSe = new Meus_Controles.Grid3();
            this.selecionarNFSe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.enviarNFSe = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCancelarNFSe = new System.Windows.Forms.DataGridViewImageColumn();
            this.visualizar_xml_nfse = new System.Windows.Forms.DataGridViewImageColumn();
            this.visualizar_danfse = new System.Windows.Forms.DataGridViewImageColumn();
            this.pedido_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero_rps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data_emissao_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cgc_cic_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.protocolo_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status_nfse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.motivo_erro_retorno_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estornada_nfse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.xml_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_id_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.visualizar_prefeitura_nfse = new System.Windows.Forms.DataGridViewImageColumn();
            this.pedidonfseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeronfseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numerorpsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.protocolonfseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivoerroretornonfseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.situacao_nfse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lote_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caixa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recibo_nfse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsNFSe = new System.Windows.Forms.BindingSource(this.components);
            this.panel49 = new System.Windows.Forms.Panel();
            this.label73 = new System.Windows.Forms.Label();
            this.lblQuantidadeNFSe = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.panel37 = new System.Windows.Forms.Panel();
            this.chSelecionaTudoNFSe = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.pnRodapeNFSe = new System.Windows.Forms.Panel();
            this.btnLimparListaErrosNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnLimparResultadoNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.panel29 = new System.Windows.Forms.Panel();
            this.listaErrosNFSe = new System.Windows.Forms.ListBox();
            this.label74 = new System.Windows.Forms.Label();
            this.listaResultadoEnvioNFSe = new System.Windows.Forms.ListBox();
            this.label75 = new System.Windows.Forms.Label();
            this.btnEnviarNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.pnTopoNFSe = new System.Windows.Forms.Panel();
            this.pnPesquisaClienteNFSe = new System.Windows.Forms.Panel();
            this.lblNomeClienteNFSe = new System.Windows.Forms.Label();
            this.btnExcluirClienteNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnPesquisarClienteNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.lblCnpfCpfClienteNFSe = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.pnPeriodoNFSe = new System.Windows.Forms.Panel();
            this.picseta1 = new System.Windows.Forms.PictureBox();
            this.btnPesquisarNFSePeriodo = new Meus_Controles.BotaoGrad2(this.components);
            this.panel30 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label92 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label93 = new System.Windows.Forms.Label();
            this.dtInicioNFSe = new System.Windows.Forms.DateTimePicker();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel34 = new System.Windows.Forms.Panel();
            this.label94 = new System.Windows.Forms.Label();
            this.dtFimNFSe = new System.Windows.Forms.DateTimePicker();
            this.label95 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.txtPesquisarRPS = new System.Windows.Forms.TextBox();
            this.btnPesquisarRPS = new Meus_Controles.BotaoGrad2(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.txtPesquisarNFSe = new System.Windows.Forms.TextBox();
            this.btnPesquisarNFSe = new Meus_Controles.BotaoGrad2(this.components);
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.comboSituacaoNFSe = new System.Windows.Forms.ComboBox();
            this.label98 = new System.Windows.Forms.Label();
            this.tabNFCe = new System.Windows.Forms.TabPage();
            this.label106 = new System.Windows.Forms.Label();
            this.tabCFe = new System.Windows.Forms.TabPage();
            this.tabCTe = new System.Windows.Forms.TabPage();
            this.tabMDFe = new System.Windows.Forms.TabPage();
            this.tabManifestar = new System.Windows.Forms.TabPage();
            this.tabPDV = new System.Windows.Forms.TabPage();
            this.tabSobreOCertificado = new System.Windows.Forms.TabPage();
            this.lblCertificado = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picConfiguraString = new System.Windows.Forms.PictureBox();
            this.btnAcessar = new Meus_Controles.BotaoGrad2(this.components);
            this.btnSalvarConfiguracao = new Meus_Controles.BotaoGrad2(this.components);
            this.btnTestarConexao = new Meus_Controles.BotaoGrad2(this.components);
            this.pissair = new System.Windows.Forms.PictureBox();
            this.btnDiretorioNFe = new Meus_Controles.BotaoGrad2(this.components);
            this.btnDiretorioNFSe = new System.Windows.Forms.Button();
            this.picAtualizar = new System.Windows.Forms.PictureBox();
            this.picDowngrade = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCnpjCpf = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.fsw = new System.IO.FileSystemWatcher();
            this.pnConfig = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.flatTabControl2 = new Meus_Controles.FlatTabControl();
            this.monitorarNFe = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lblMinutosNaoMonitoraNFe = new System.Windows.Forms.Label();
            this.comboMinutoNaoMonitoraNFe = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.comboMonitoraNfeSimNao = new System.Windows.Forms.ComboBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.txtPastaNFe = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.NFe1 = new System.Windows.Forms.TabPage();
            this.panel39 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblMinutosEnviaNFe = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.comboMinutosEnvioNFe = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboVersaoNFe = new System.Windows.Forms.ComboBox();
            this.comboEnvioXmlNFe = new System.Windows.Forms.ComboBox();
            this.chSSL1NFe = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.monitorarNFSe = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.txtPastaNFSe = new System.Windows.Forms.TextBox();
            this.comboMinutoNaoMonitoraNFSe = new System.Windows.Forms.ComboBox();
            this.lblMinutosNaoMonitoraNFse = new System.Windows.Forms.Label();
            this.comboMonitoraNfseSimNao = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel40 = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.panel42 = new System.Windows.Forms.Panel();
            this.panel43 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.NFSe1 = new System.Windows.Forms.TabPage();
            this.panel44 = new System.Windows.Forms.Panel();
            this.panel45 = new System.Windows.Forms.Panel();
            this.panel46 = new System.Windows.Forms.Panel();
            this.panel47 = new System.Windows.Forms.Panel();
            this.lblMinutosEnviaNFSe = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.comboMinutosEnvioNFSe = new System.Windows.Forms.ComboBox();
            this.comboEnvioXmlNFSe = new System.Windows.Forms.ComboBox();
            this.chSSL1NFSe = new System.Windows.Forms.CheckBox();
            this.panel48 = new System.Windows.Forms.Panel();
            this.label54 = new System.Windows.Forms.Label();
            this.Email = new System.Windows.Forms.TabPage();
            this.txtSenhaEmail = new System.Windows.Forms.TextBox();
            this.txtUsuarioEmail = new System.Windows.Forms.TextBox();
            this.txtPortaEmail = new System.Windows.Forms.TextBox();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lbl78 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.chSSLEmail = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIcon2 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIcon3 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnConfiguracao = new System.Windows.Forms.Panel();
            this.groupBoxCustom2 = new Meus_Controles.GroupBoxCustom();
            this.txtSenhaUsuario = new System.Windows.Forms.TextBox();
            this.txtUsurio = new System.Windows.Forms.TextBox();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.txtBaseDados = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chSSL = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBoxCustom1 = new Meus_Controles.GroupBoxCustom();
            this.rbAutomatico = new System.Windows.Forms.RadioButton();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.relogio = new System.Windows.Forms.Timer(this.components);
            this.lblHora = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.notifyIcon4 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIcon5 = new System.Windows.Forms.NotifyIcon(this.components);
            this.lblVersaoSistema = new System.Windows.Forms.Label();
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.fsw1 = new System.IO.FileSystemWatcher();
            this.bgUpdate = new System.ComponentModel.BackgroundWorker();

            ((System.ComponentModel.ISupportInitialize)(pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picchecarmdfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picchecarcte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picchecarcfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picchecarnfce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picchecarnfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdispcte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdispnfce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdispnfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piconnfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piconcfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piconnfce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piconcte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piconmdfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picoffnfe)).BeginInit();
            this.panel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCertificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picoffmdfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picoffcte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picoffnfce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picoffcfe)).BeginInit();
            this.pnGeral.SuspendLayout();
            this.flatTabControl1.SuspendLayout();
            this.tabNFe.SuspendLayout();
            this.pnNFe.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNFSe)).BeginInit();
            this.pnRodapeNFe.SuspendLayout();
            this.pnTopoNFe.SuspendLayout();
            this.pnPesquisaClienteNFe.SuspendLayout();
            this.pnPeriodoNFe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picseta)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnPesquisaNFe.SuspendLayout();
            this.pnFiltroSituacaoNFe.SuspendLayout();
            this.tabNFSe.SuspendLayout();
            this.pnNFSe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFSe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNFSe)).BeginInit();
            this.panel49.SuspendLayout();
            this.panel25.SuspendLayout();
            this.pnRodapeNFSe.SuspendLayout();
            this.pnTopoNFSe.SuspendLayout();
            this.pnPesquisaClienteNFSe.SuspendLayout();
            this.pnPeriodoNFSe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picseta1)).BeginInit();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel36.SuspendLayout();
            this.tabNFCe.SuspendLayout();
            this.tabSobreOCertificado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConfiguraString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pissair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtualizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDowngrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsw)).BeginInit();
            this.pnConfig.SuspendLayout();
            this.flatTabControl2.SuspendLayout();
            this.monitorarNFe.SuspendLayout();
            this.panel10.SuspendLayout();
            this.NFe1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.monitorarNFSe.SuspendLayout();
            this.panel43.SuspendLayout();
            this.NFSe1.SuspendLayout();
            this.panel48.SuspendLayout();
            this.Email.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnConfiguracao.SuspendLayout();
            this.groupBoxCustom2.SuspendLayout();
            this.groupBoxCustom1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsw1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.AutoSize = false;
            this.label_Controles.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Controles.Font = new System.Drawing.Font("Candara", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Controles.Location = new System.Drawing.Point(0, 0);
            this.label_Controles.Size = new System.Drawing.Size(1260, 57);
            this.label_Controles.TabIndex = 8;
            this.label_Controles.Text = "MONITORAÇÃO FISCAL";
            this.label_Controles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picDowngrade);
            this.panel1.Controls.Add(this.pnConfiguracao);
            this.panel1.Controls.Add(this.picAtualizar);
            this.panel1.Controls.Add(this.lblVersaoSistema);
            this.panel1.Controls.Add(this.lblData);
            this.panel1.Controls.Add(this.pissair);
            this.panel1.Controls.Add(this.txtSenha);
            this.panel1.Controls.Add(this.picConfiguraString);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.btnAcessar);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtCnpjCpf);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblHora);
            this.panel1.Size = new System.Drawing.Size(1260, 111);
            this.panel1.TabIndex = 13;
            this.panel1.Controls.SetChildIndex(this.lblHora, 0);
            this.panel1.Controls.SetChildIndex(this.pictureBox1, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.txtCnpjCpf, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.btnAcessar, 0);
            this.panel1.Controls.SetChildIndex(this.pictureBox2, 0);
            this.panel1.Controls.SetChildIndex(this.picConfiguraString, 0);
            this.panel1.Controls.SetChildIndex(this.txtSenha, 0);
            this.panel1.Controls.SetChildIndex(this.pissair, 0);
            this.panel1.Controls.SetChildIndex(this.lblData, 0);
            this.panel1.Controls.SetChildIndex(this.lblVersaoSistema, 0);
            this.panel1.Controls.SetChildIndex(this.picAtualizar, 0);
            this.panel1.Controls.SetChildIndex(this.label_Controles, 0);
            this.panel1.Controls.SetChildIndex(this.pnConfiguracao, 0);
            this.panel1.Controls.SetChildIndex(this.picDowngrade, 0);
            // 
            // pnTopo
            // 
            this.pnTopo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnTopo.BackColor = System.Drawing.Color.White;
            this.pnTopo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnTopo.Controls.Add(this.picchecarmdfe);
            this.pnTopo.Controls.Add(this.picchecarcte);
            this.pnTopo.Controls.Add(this.picchecarcfe);
            this.pnTopo.Controls.Add(this.picchecarnfce);
            this.pnTopo.Controls.Add(this.picchecarnfe);
            this.pnTopo.Controls.Add(this.picdispcte);
            this.pnTopo.Controls.Add(this.picdispnfce);
            this.pnTopo.Controls.Add(this.picdispnfe);
            this.pnTopo.Controls.Add(this.panel23);
            this.pnTopo.Controls.Add(this.piconnfe);
            this.pnTopo.Controls.Add(this.piconcfe);
            this.pnTopo.Controls.Add(this.piconnfce);
            this.pnTopo.Controls.Add(this.piconcte);
            this.pnTopo.Controls.Add(this.piconmdfe);
            this.pnTopo.Controls.Add(this.picoffnfe);
            this.pnTopo.Controls.Add(this.panel22);
            this.pnTopo.Controls.Add(this.picCertificado);
            this.pnTopo.Controls.Add(this.picoffmdfe);
            this.pnTopo.Controls.Add(this.picoffcte);
            this.pnTopo.Controls.Add(this.picoffnfce);
            this.pnTopo.Controls.Add(this.picoffcfe);
            this.pnTopo.Controls.Add(this.lblambientecte);
            this.pnTopo.Controls.Add(this.lblambientemdfe);
            this.pnTopo.Controls.Add(this.lblambientenfce);
            this.pnTopo.Controls.Add(this.lblambientecfe);
            this.pnTopo.Controls.Add(this.lblambientenfse);
            this.pnTopo.Controls.Add(this.lblambientenfe);
            this.pnTopo.Controls.Add(this.label49);
            this.pnTopo.Controls.Add(this.label67);
            this.pnTopo.Controls.Add(this.label45);
            this.pnTopo.Controls.Add(this.label43);
            this.pnTopo.Location = new System.Drawing.Point(1, 113);
            this.pnTopo.Name = "pnTopo";
            this.pnTopo.Size = new System.Drawing.Size(1260, 63);
            this.pnTopo.TabIndex = 15;
            this.pnTopo.Visible = false;
            //
            // picchecarmdfe
            //
            this.picchecarmdfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picchecarmdfe.Image = ((System.Drawing.Image)(resources.GetObject("picchecarmdfe.Image")));
            this.picchecarmdfe.Location = new System.Drawing.Point(1141, 27);
            this.picchecarmdfe.Name = "picchecarmdfe";
            this.picchecarmdfe.Size = new System.Drawing.Size(22, 20);
            this.picchecarmdfe.TabIndex = 241;
            this.picchecarmdfe.TabStop = false;
            this.toolTip1.SetToolTip(this.picchecarmdfe, "Clique aqui para verificar se o status do servidor da SEFAZ está no ar ou fora do ar");
            //
            // picchecarcte
            // 
            this.picchecarcte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picchecarcte.Image = ((System.Drawing.Image)(resources.GetObject("picchecarcte.Image")));
            this.picchecarcte.Location = new System.Drawing.Point(1090, 27);
            this.picchecarcte.Name = "picchecarcte";
            this.picchecarcte.Size = new System.Drawing.Size(22, 20);
            this.picchecarcte.TabIndex = 240;
            this.picchecarcte.TabStop = false;
            this.toolTip1.SetToolTip(this.picchecarcte, "Clique aqui para verificar se o status do servidor da SEFAZ está no ar ou fora do ar");
            //
            // picchecarcfe
            // 
            this.picchecarcfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picchecarcfe.Image = ((System.Drawing.Image)(resources.GetObject("picchecarcfe.Image")));
            this.picchecarcfe.Location = new System.Drawing.Point(1046, 27);
            this.picchecarcfe.Name = "picchecarcfe";
            this.picchecarcfe.Size = new System.Drawing.Size(22, 20);
            this.picchecarcfe.TabIndex = 239;
            this.picchecarcfe.TabStop = false;
            this.toolTip1.SetToolTip(this.picchecarcfe, "Clique aqui para verificar se o aparelho SAT está ou não em comunicação");
            //
            // picchecarnfce
            // 
            this.picchecarnfce.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picchecarnfce.Image = ((System.Drawing.Image)(resources.GetObject("picchecarnfce.Image")));
            this.picchecarnfce.Location = new System.Drawing.Point(997, 27);
            this.picchecarnfce.Name = "picchecarnfce";
            this.picchecarnfce.Size = new System.Drawing.Size(22, 20);
            this.picchecarnfce.TabIndex = 238;
            this.picchecarnfce.TabStop = false;
            this.toolTip1.SetToolTip(this.picchecarnfce, "Clique aqui para verificar se o status do servidor da SEFAZ está no ar ou fora do ar");
            //
            // picchecarnfe
            // 
            this.picchecarnfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picchecarnfe.Image = ((System.Drawing.Image)(resources.GetObject("picchecarnfe.Image")));
            this.picchecarnfe.Location = new System.Drawing.Point(949, 27);
            this.picchecarnfe.Name = "picchecarnfe";
            this.picchecarnfe.Size = new System.Drawing.Size(22, 20);
            this.picchecarnfe.TabIndex = 237;
            this.picchecarnfe.TabStop = false;
            this.toolTip1.SetToolTip(this.picchecarnfe, "Clique aqui para verificar se o status do servidor da SEFAZ está no ar ou fora do ar");
            this.picchecarnfe.Click += new System.EventHandler(this.picchecarnfe_Click);
            //
            // picdispcte
            // 
            this.picdispcte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picdispcte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picdispcte.Image = ((System.Drawing.Image)(resources.GetObject("picdispcte.Image")));
            this.picdispcte.Location = new System.Drawing.Point(782, 27);
            this.picdispcte.Name = "picdispcte";
            this.picdispcte.Size = new System.Drawing.Size(22, 20);
            this.picdispcte.TabIndex = 236;
            this.picdispcte.TabStop = false;
            this.toolTip1.SetToolTip(this.picdispcte, "Clique aqui para consultar a disponibilidade dos servidores da SEFAZ");
            this.picdispcte.Click += new System.EventHandler(this.picdispcte_Click);
            //
            // picdispnfce
            // 
            this.picdispnfce.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picdispnfce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picdispnfce.Image = ((System.Drawing.Image)(resources.GetObject("picdispnfce.Image")));
            this.picdispnfce.Location = new System.Drawing.Point(736, 27);
            this.picdispnfce.Name = "picdispnfce";
            this.picdispnfce.Size = new System.Drawing.Size(22, 20);
            this.picdispnfce.TabIndex = 235;
            this.picdispnfce.TabStop = false;
            this.toolTip1.SetToolTip(this.picdispnfce, "Clique aqui para consultar a disponibilidade dos servidores da SEFAZ");
            this.picdispnfce.Click += new System.EventHandler(this.picdispnfce_Click);
            //
            // picdispnfe
            // 
            this.picdispnfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picdispnfe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picdispnfe.Image = ((System.Drawing.Image)(resources.GetObject("picdispnfe.Image")));
            this.picdispnfe.Location = new System.Drawing.Point(687, 27);
            this.picdispnfe.Name = "picdispnfe";
            this.picdispnfe.Size = new System.Drawing.Size(22, 20);
            this.picdispnfe.TabIndex = 234;
            this.picdispnfe.TabStop = false;
            this.toolTip1.SetToolTip(this.picdispnfe, "Clique aqui para consultar a disponibilidade dos servidores da SEFAZ");
            this.picdispnfe.Click += new System.EventHandler(this.picconsultaservidor_Click);
            //
            // panel23
            // 
            this.panel23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel23.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel23.Location = new System.Drawing.Point(1, 50);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(1190, 10);
            this.panel23.TabIndex = 233;
            //
            // piconnfe
            // 
            this.piconnfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.piconnfe.Image = ((System.Drawing.Image)(resources.GetObject("piconnfe.Image")));
            this.piconnfe.Location = new System.Drawing.Point(949, 27);
            this.piconnfe.Name = "piconnfe";
            this.piconnfe.Size = new System.Drawing.Size(22, 20);
            this.piconnfe.TabIndex = 213;
            this.piconnfe.TabStop = false;
            this.piconnfe.Visible = false;
            //
            // piconcfe
            // 
            this.piconcfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.piconcfe.Image = ((System.Drawing.Image)(resources.GetObject("piconcfe.Image")));
            this.piconcfe.Location = new System.Drawing.Point(1046, 27);
            this.piconcfe.Name = "piconcfe";
            this.piconcfe.Size = new System.Drawing.Size(22, 20);
            this.piconcfe.TabIndex = 219;
            this.piconcfe.TabStop = false;
            this.piconcfe.Visible = false;
            this.piconcfe.WaitOnLoad = true;
            //
            // piconnfce
            // 
            this.piconnfce.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.piconnfce.Image = ((System.Drawing.Image)(resources.GetObject("piconnfce.Image")));
            this.piconnfce.Location = new System.Drawing.Point(997, 27);
            this.piconnfce.Name = "piconnfce";
            this.piconnfce.Size = new System.Drawing.Size(22, 20);
            this.piconnfce.TabIndex = 218;
            this.piconnfce.TabStop = false;
            this.piconnfce.Visible = false;
            //
            // piconcte
            // 
            this.piconcte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.piconcte.Image = ((System.Drawing.Image)(resources.GetObject("piconcte.Image")));
            this.piconcte.Location = new System.Drawing.Point(1090, 27);
            this.piconcte.Name = "piconcte";
            this.piconcte.Size = new System.Drawing.Size(22, 20);
            this.piconcte.TabIndex = 217;
            this.piconcte.TabStop = false;
            this.piconcte.Visible = false;
            //
            // piconmdfe
            // 
            this.piconmdfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.piconmdfe.Image = ((System.Drawing.Image)(resources.GetObject("piconmdfe.Image")));
            this.piconmdfe.Location = new System.Drawing.Point(1141, 27);
            this.piconmdfe.Name = "piconmdfe";
            this.piconmdfe.Size = new System.Drawing.Size(22, 20);
            this.piconmdfe.TabIndex = 216;
            this.piconmdfe.TabStop = false;
            this.piconmdfe.Visible = false;
            //
            // picoffnfe
            // 
            this.picoffnfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picoffnfe.Image = ((System.Drawing.Image)(resources.GetObject("picoffnfe.Image")));
            this.picoffnfe.Location = new System.Drawing.Point(949, 27);
            this.picoffnfe.Name = "picoffnfe";
            this.picoffnfe.Size = new System.Drawing.Size(22, 20);
            this.picoffnfe.TabIndex = 214;
            this.picoffnfe.TabStop = false;
            this.picoffnfe.Visible = false;
            //
            // panel22
            // 
            this.panel22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel22.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel22.Controls.Add(this.lbldispcte);
            this.panel22.Controls.Add(this.lbldispnfce);
            this.panel22.Controls.Add(this.lbldispnfe);
            this.panel22.Controls.Add(this.label66);
            this.panel22.Controls.Add(this.label65);
            this.panel22.Controls.Add(this.lblstatusMDFe);
            this.panel22.Controls.Add(this.lblstatusCTe);
            this.panel22.Controls.Add(this.lblstatusCFe);
            this.panel22.Controls.Add(this.lblstatusNFCe);
            this.panel22.Controls.Add(this.lblstatusNFe);
            this.panel22.Controls.Add(this.label64);
            this.panel22.Controls.Add(this.lblmdfeamb);
            this.panel22.Controls.Add(this.lblcteamb);
            this.panel22.Controls.Add(this.lblcfeamb);
            this.panel22.Controls.Add(this.lblnfceamb);
            this.panel22.Controls.Add(this.lblnfseamb);
            this.panel22.Controls.Add(this.lblnfeamb);
            this.panel22.Location = new System.Drawing.Point(1, 2);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(1190, 20);
            this.panel22.TabIndex = 212;
            //
            // lbldispcte
            // 
            this.lbldispcte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbldispcte.AutoSize = true;
            this.lbldispcte.BackColor = System.Drawing.Color.White;
            this.lbldispcte.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldispcte.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbldispcte.Location = new System.Drawing.Point(773, 1);
            this.lbldispcte.Name = "lbldispcte";
            this.lbldispcte.Size = new System.Drawing.Size(38, 19);
            this.lbldispcte.TabIndex = 18;
            this.lbldispcte.Text = "CT-e";
            //
            // lbldispnfce
            // 
            this.lbldispnfce.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbldispnfce.AutoSize = true;
            this.lbldispnfce.BackColor = System.Drawing.Color.White;
            this.lbldispnfce.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldispnfce.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbldispnfce.Location = new System.Drawing.Point(719, 1);
            this.lbldispnfce.Name = "lbldispnfce";
            this.lbldispnfce.Size = new System.Drawing.Size(49, 19);
            this.lbldispnfce.TabIndex = 17;
            this.lbldispnfce.Text = "NFC-e";
            //
            // lbldispnfe
            // 
            this.lbldispnfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbldispnfe.AutoSize = true;
            this.lbldispnfe.BackColor = System.Drawing.Color.White;
            this.lbldispnfe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldispnfe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbldispnfe.Location = new System.Drawing.Point(674, 1);
            this.lbldispnfe.Name = "lbldispnfe";
            this.lbldispnfe.Size = new System.Drawing.Size(40, 19);
            this.lbldispnfe.TabIndex = 16;
            this.lbldispnfe.Text = "NF-e";
            //
            // label66
            // 
            this.label66.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.DodgerBlue;
            this.label66.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label66.Location = new System.Drawing.Point(447, 1);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(216, 19);
            this.label66.TabIndex = 15;
            this.label66.Text = "CONSULTA DISPONIBILIDADE:.";
            //
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.DodgerBlue;
            this.label65.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label65.Location = new System.Drawing.Point(22, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(90, 19);
            this.label65.TabIndex = 8;
            this.label65.Text = "AMBIENTE:.";
            //
            // lblstatusMDFe
            // 
            this.lblstatusMDFe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstatusMDFe.AutoSize = true;
            this.lblstatusMDFe.BackColor = System.Drawing.Color.White;
            this.lblstatusMDFe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatusMDFe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblstatusMDFe.Location = new System.Drawing.Point(1122, 1);
            this.lblstatusMDFe.Name = "lblstatusMDFe";
            this.lblstatusMDFe.Size = new System.Drawing.Size(53, 19);
            this.lblstatusMDFe.TabIndex = 6;
            this.lblstatusMDFe.Text = "MDF-e";
            //
            // lblstatusCTe
            // 
            this.lblstatusCTe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstatusCTe.AutoSize = true;
            this.lblstatusCTe.BackColor = System.Drawing.Color.White;
            this.lblstatusCTe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatusCTe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblstatusCTe.Location = new System.Drawing.Point(1079, 1);
            this.lblstatusCTe.Name = "lblstatusCTe";
            this.lblstatusCTe.Size = new System.Drawing.Size(38, 19);
            this.lblstatusCTe.TabIndex = 5;
            this.lblstatusCTe.Text = "CT-e";
            //
            // lblstatusCFe
            // 
            this.lblstatusCFe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstatusCFe.AutoSize = true;
            this.lblstatusCFe.BackColor = System.Drawing.Color.White;
            this.lblstatusCFe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatusCFe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblstatusCFe.Location = new System.Drawing.Point(1036, 1);
            this.lblstatusCFe.Name = "lblstatusCFe";
            this.lblstatusCFe.Size = new System.Drawing.Size(38, 19);
            this.lblstatusCFe.TabIndex = 4;
            this.lblstatusCFe.Text = "CF-e";
            //
            // lblstatusNFCe
            // 
            this.lblstatusNFCe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstatusNFCe.AutoSize = true;
            this.lblstatusNFCe.BackColor = System.Drawing.Color.White;
            this.lblstatusNFCe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatusNFCe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblstatusNFCe.Location = new System.Drawing.Point(982, 1);
            this.lblstatusNFCe.Name = "lblstatusNFCe";
            this.lblstatusNFCe.Size = new System.Drawing.Size(49, 19);
            this.lblstatusNFCe.TabIndex = 3;
            this.lblstatusNFCe.Text = "NFC-e";
            //
            // lblstatusNFe
            // 
            this.lblstatusNFe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstatusNFe.AutoSize = true;
            this.lblstatusNFe.BackColor = System.Drawing.Color.White;
            this.lblstatusNFe.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatusNFe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblstatusNFe.Location = new System.Drawing.Point(937, 1);
            this.lblstatusNFe.Name = "lblstatusNFe";
            this.lblstatusNFe.Size = new System.Drawing.Size(40, 19);
            this.lblstatusNFe.TabIndex = 1;
            this.lblstatusNFe.Text = "NF-e";
            //
            // label64
            // 
            this.label64.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.DodgerBlue;
            this.label64.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label64.Location = new System.Drawing.Point(857, 1);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(70, 19);
            this.label64.TabIndex = 0;
            this.label64.Text = "STATUS:.";
            //
            // lblmdfeamb
            // 
            this.lblmdfeamb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblmdfeamb.AutoSize = true;
            this.lblmdfeamb.BackColor = System.Drawing.Color.White;
            this.lblmdfeamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmdfeamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblmdfeamb.Location = new System.Drawing.Point(361, 1);
            this.lblmdfeamb.Name = "lblmdfeamb";
            this.lblmdfeamb.Size = new System.Drawing.Size(53, 19);
            this.lblmdfeamb.TabIndex = 14;
            this.lblmdfeamb.Text = "MDF-e";
            //
            // lblcteamb
            // 
            this.lblcteamb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblcteamb.AutoSize = true;
            this.lblcteamb.BackColor = System.Drawing.Color.White;
            this.lblcteamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcteamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblcteamb.Location = new System.Drawing.Point(318, 1);
            this.lblcteamb.Name = "lblcteamb";
            this.lblcteamb.Size = new System.Drawing.Size(38, 19);
            this.lblcteamb.TabIndex = 13;
            this.lblcteamb.Text = "CT-e";
            //
            // lblcfeamb
            // 
            this.lblcfeamb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblcfeamb.AutoSize = true;
            this.lblcfeamb.BackColor = System.Drawing.Color.White;
            this.lblcfeamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcfeamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblcfeamb.Location = new System.Drawing.Point(275, 1);
            this.lblcfeamb.Name = "lblcfeamb";
            this.lblcfeamb.Size = new System.Drawing.Size(38, 19);
            this.lblcfeamb.TabIndex = 12;
            this.lblcfeamb.Text = "CF-e";
            //
            // lblnfceamb
            // 
            this.lblnfceamb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblnfceamb.AutoSize = true;
            this.lblnfceamb.BackColor = System.Drawing.Color.White;
            this.lblnfceamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnfceamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblnfceamb.Location = new System.Drawing.Point(221, 1);
            this.lblnfceamb.Name = "lblnfceamb";
            this.lblnfceamb.Size = new System.Drawing.Size(49, 19);
            this.lblnfceamb.TabIndex = 11;
            this.lblnfceamb.Text = "NFC-e";
            //
            // lblnfseamb
            // 
            this.lblnfseamb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblnfseamb.AutoSize = true;
            this.lblnfseamb.BackColor = System.Drawing.Color.White;
            this.lblnfseamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnfseamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblnfseamb.Location = new System.Drawing.Point(168, 1);
            this.lblnfseamb.Name = "lblnfseamb";
            this.lblnfseamb.Size = new System.Drawing.Size(48, 19);
            this.lblnfseamb.TabIndex = 10;
            this.lblnfseamb.Text = "NFS-e";
            //
            // lblnfeamb
            // 
            this.lblnfeamb.AutoSize = true;
            this.lblnfeamb.BackColor = System.Drawing.Color.White;
            this.lblnfeamb.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnfeamb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblnfeamb.Location = new System.Drawing.Point(123, 1);
            this.lblnfeamb.Name = "lblnfeamb";
            this.lblnfeamb.Size = new System.Drawing.Size(40, 19);
            this.lblnfeamb.TabIndex = 9;
            this.lblnfeamb.Text = "NF-e";
            //
            // picCertificado
            // 
            this.picCertificado.BackColor = System.Drawing.Color.Transparent;
            this.picCertificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCertificado.Dock = System.Windows.Forms.DockStyle.Right;
            this.picCertificado.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picCertificado.ErrorImage")));
            this.picCertificado.Image = ((System.Drawing.Image)(resources.GetObject("picCertificado.Image")));
            this.picCertificado.Location = new System.Drawing.Point(1192, 0);
            this.picCertificado.Name = "picCertificado";
            this.picCertificado.Size = new System.Drawing.Size(66, 61);
            this.picCertificado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCertificado.TabIndex = 209;
            this.picCertificado.TabStop = false;
            this.toolTip1.SetToolTip(this.picCertificado, "Clique aqui para alocar o certificado digital");
            this.picCertificado.Click += new System.EventHandler(this.picCertificado_Click);
            //
            // picoffmdfe
            // 
            this.picoffmdfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picoffmdfe.Image = ((System.Drawing.Image)(resources.GetObject("picoffmdfe.Image")));
            this.picoffmdfe.Location = new System.Drawing.Point(1141, 27);
            this.picoffmdfe.Name = "picoffmdfe";
            this.picoffmdfe.Size = new System.Drawing.Size(22, 20);
            this.picoffmdfe.TabIndex = 225;
            this.picoffmdfe.TabStop = false;
            this.picoffmdfe.Visible = false;
            //
            // picoffcte
            // 
            this.picoffcte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picoffcte.Image = ((System.Drawing.Image)(resources.GetObject("picoffcte.Image")));
            this.picoffcte.Location = new System.Drawing.Point(1090, 27);
            this.picoffcte.Name = "picoffcte";
            this.picoffcte.Size = new System.Drawing.Size(22, 20);
            this.picoffcte.TabIndex = 224;
            this.picoffcte.TabStop = false;
            this.picoffcte.Visible = false;
            //
            // picoffnfce
            // 
            this.picoffnfce.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picoffnfce.Image = ((System.Drawing.Image)(resources.GetObject("picoffnfce.Image")));
            this.picoffnfce.Location = new System.Drawing.Point(997, 27);
            this.picoffnfce.Name = "picoffnfce";
            this.picoffnfce.Size = new System.Drawing.Size(22, 20);
            this.picoffnfce.TabIndex = 223;
            this.picoffnfce.TabStop = false;
            this.picoffnfce.Visible = false;
            //
            // picoffcfe
            // 
            this.picoffcfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picoffcfe.Image = ((System.Drawing.Image)(resources.GetObject("picoffcfe.Image")));
            this.picoffcfe.Location = new System.Drawing.Point(1046, 27);
            this.picoffcfe.Name = "picoffcfe";
            this.picoffcfe.Size = new System.Drawing.Size(22, 20);
            this.picoffcfe.TabIndex = 222;
            this.picoffcfe.TabStop = false;
            this.picoffcfe.Visible = false;
            this.picoffcfe.WaitOnLoad = true;
            //
            // lblambientecte
            // 
            this.lblambientecte.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblambientecte.ForeColor = System.Drawing.Color.Red;
            this.lblambientecte.Location = new System.Drawing.Point(327, 19);
            this.lblambientecte.Name = "lblambientecte";
            this.lblambientecte.Size = new System.Drawing.Size(23, 36);
            this.lblambientecte.TabIndex = 232;
            this.lblambientecte.Text = "H";
            this.lblambientecte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            InitializeComponentAbaNFe();
            InitializeComponentPesquisaNFeEAbaNFSe();
            InitializeComponentPesquisaNFSeEOutrasAbas();
            InitializeComponentConfiguracao();
            InitializeComponentBancoERelogio();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.Panel pnTopo;
        private System.Windows.Forms.PictureBox picchecarmdfe;
        private System.Windows.Forms.PictureBox picchecarcte;
        private System.Windows.Forms.PictureBox picchecarcfe;
        private System.Windows.Forms.PictureBox picchecarnfce;
        private System.Windows.Forms.PictureBox picchecarnfe;
        private System.Windows.Forms.PictureBox picdispcte;
        private System.Windows.Forms.PictureBox picdispnfce;
        private System.Windows.Forms.PictureBox picdispnfe;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.PictureBox piconnfe;
        private System.Windows.Forms.PictureBox piconcfe;
        private System.Windows.Forms.PictureBox piconnfce;
        private System.Windows.Forms.PictureBox piconcte;
        private System.Windows.Forms.PictureBox piconmdfe;
        private System.Windows.Forms.PictureBox picoffnfe;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label lbldispcte;
        private System.Windows.Forms.Label lbldispnfce;
        private System.Windows.Forms.Label lbldispnfe;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label lblstatusMDFe;
        private System.Windows.Forms.Label lblstatusCTe;
        private System.Windows.Forms.Label lblstatusCFe;
        private System.Windows.Forms.Label lblstatusNFCe;
        private System.Windows.Forms.Label lblstatusNFe;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lblmdfeamb;
        private System.Windows.Forms.Label lblcteamb;
        private System.Windows.Forms.Label lblcfeamb;
        private System.Windows.Forms.Label lblnfceamb;
        private System.Windows.Forms.Label lblnfseamb;
        private System.Windows.Forms.Label lblnfeamb;
        private System.Windows.Forms.PictureBox picCertificado;
        private System.Windows.Forms.PictureBox picoffmdfe;
        private System.Windows.Forms.PictureBox picoffcte;
        private System.Windows.Forms.PictureBox picoffnfce;
        private System.Windows.Forms.PictureBox picoffcfe;
        private System.Windows.Forms.Label lblambientecte;
        private System.Windows.Forms.Label lblambientemdfe;
        private System.Windows.Forms.Label lblambientenfce;
        private System.Windows.Forms.Label lblambientecfe;
        private System.Windows.Forms.Label lblambientenfse;
        private System.Windows.Forms.Label lblambientenfe;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label43;
        public System.Windows.Forms.Panel pnGeral;
        private Meus_Controles.FlatTabControl flatTabControl1;
        private System.Windows.Forms.TabPage tabNFe;
        private System.Windows.Forms.Panel pnNFe;
        public System.Windows.Forms.Label lblQuantidadeNFe;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.CheckBox chSelecionaTudoNFe;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private Meus_Controles.Grid3 gridNFe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selecionarNfe;
        private System.Windows.Forms.DataGridViewImageColumn enviarNFe;
        private System.Windows.Forms.DataGridViewImageColumn inutilizarNFe;
        private System.Windows.Forms.DataGridViewImageColumn ColCancelarNFe;
        private System.Windows.Forms.DataGridViewImageColumn cceNFe;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_xml_nfe;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_danfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn pedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero_nfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn data_emissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn cgc_cic;
        private System.Windows.Forms.DataGridViewTextBoxColumn nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn arquivo_nfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn recibo_nfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn protocolo_nfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewCheckBoxColumn status;
        private System.Windows.Forms.DataGridViewCheckBoxColumn estornada;
        private System.Windows.Forms.DataGridViewTextBoxColumn resposta_situacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivo_cancelamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivo_erro_retorno_nfe;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_receita_nfe;
        private System.Windows.Forms.DataGridViewImageColumn consultar_protocolo_nfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn xml;
        private System.Windows.Forms.DataGridViewTextBoxColumn curva_abc;
        private System.Windows.Forms.DataGridViewTextBoxColumn record_id;
        private System.Windows.Forms.BindingSource bsNFe;
        private System.Data.DataSet ds;
        public System.Data.DataTable dtNFe;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        public System.Data.DataTable dtNFSe;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Windows.Forms.Panel pnRodapeNFe;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.ListBox listaErrosNFe;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ListBox listaResultadoEnvioNFe;
        private System.Windows.Forms.Label label70;
        private Meus_Controles.BotaoGrad2 btnEnviarNFe;
        private Meus_Controles.BotaoGrad2 btnLimparResultadoNFe;
        private Meus_Controles.BotaoGrad2 btnLimparListaErrosNFe;
        private System.Windows.Forms.Panel pnTopoNFe;
        private System.Windows.Forms.Panel pnPesquisaClienteNFe;
        private System.Windows.Forms.Label lblNomeClienteNFe;
        private Meus_Controles.BotaoGrad2 btnExcluirClienteNFe;
        private Meus_Controles.BotaoGrad2 btnPesquisarClienteNFe;
        private System.Windows.Forms.Label lblCnpfCpfClienteNFe;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel pnPeriodoNFe;
        private System.Windows.Forms.PictureBox picseta;
        private Meus_Controles.BotaoGrad2 btnPesquisarNFePeriodo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtInicioNFe;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtFimNFe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnPesquisaNFe;
        private System.Windows.Forms.TextBox txtPesquisarNFe;
        private Meus_Controles.BotaoGrad2 btnPesquisarNFe;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnFiltroSituacaoNFe;
        private System.Windows.Forms.ComboBox comboSituacaoNFe;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabNFSe;
        private System.Windows.Forms.Panel pnNFSe;
        private Meus_Controles.Grid3 gridNFSe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selecionarNFSe;
        private System.Windows.Forms.DataGridViewImageColumn enviarNFSe;
        private System.Windows.Forms.DataGridViewImageColumn colCancelarNFSe;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_xml_nfse;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_danfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn pedido_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero_rps;
        private System.Windows.Forms.DataGridViewTextBoxColumn data_emissao_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn cgc_cic_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn nome_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn protocolo_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn total_nfse;
        private System.Windows.Forms.DataGridViewCheckBoxColumn status_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivo_erro_retorno_nfse;
        private System.Windows.Forms.DataGridViewCheckBoxColumn estornada_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn xml_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn record_id_nfse;
        private System.Windows.Forms.DataGridViewImageColumn visualizar_prefeitura_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn pedidonfseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeronfseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numerorpsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn protocolonfseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivoerroretornonfseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn situacao_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn lote_nfse;
        private System.Windows.Forms.DataGridViewTextBoxColumn caixa_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn recibo_nfse;
        private System.Windows.Forms.BindingSource bsNFSe;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label lblQuantidadeNFSe;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.CheckBox chSelecionaTudoNFSe;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel pnRodapeNFSe;
        private Meus_Controles.BotaoGrad2 btnLimparListaErrosNFSe;
        private Meus_Controles.BotaoGrad2 btnLimparResultadoNFSe;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.ListBox listaErrosNFSe;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ListBox listaResultadoEnvioNFSe;
        private System.Windows.Forms.Label label75;
        private Meus_Controles.BotaoGrad2 btnEnviarNFSe;
        private System.Windows.Forms.Panel pnTopoNFSe;
        private System.Windows.Forms.Panel pnPesquisaClienteNFSe;
        private System.Windows.Forms.Label lblNomeClienteNFSe;
        private Meus_Controles.BotaoGrad2 btnExcluirClienteNFSe;
        private Meus_Controles.BotaoGrad2 btnPesquisarClienteNFSe;
        private System.Windows.Forms.Label lblCnpfCpfClienteNFSe;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel pnPeriodoNFSe;
        private System.Windows.Forms.PictureBox picseta1;
        private Meus_Controles.BotaoGrad2 btnPesquisarNFSePeriodo;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.DateTimePicker dtInicioNFSe;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.DateTimePicker dtFimNFSe;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.TextBox txtPesquisarRPS;
        private Meus_Controles.BotaoGrad2 btnPesquisarRPS;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtPesquisarNFSe;
        private Meus_Controles.BotaoGrad2 btnPesquisarNFSe;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.ComboBox comboSituacaoNFSe;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TabPage tabNFCe;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TabPage tabCFe;
        private System.Windows.Forms.TabPage tabCTe;
        private System.Windows.Forms.TabPage tabMDFe;
        private System.Windows.Forms.TabPage tabManifestar;
        private System.Windows.Forms.TabPage tabPDV;
        private System.Windows.Forms.TabPage tabSobreOCertificado;
        public System.Windows.Forms.Label lblCertificado;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox picConfiguraString;
        private Meus_Controles.BotaoGrad2 btnAcessar;
        private Meus_Controles.BotaoGrad2 btnSalvarConfiguracao;
        private Meus_Controles.BotaoGrad2 btnTestarConexao;
        private System.Windows.Forms.PictureBox pissair;
        private Meus_Controles.BotaoGrad2 btnDiretorioNFe;
        private System.Windows.Forms.Button btnDiretorioNFSe;
        private System.Windows.Forms.PictureBox picAtualizar;
        private System.Windows.Forms.PictureBox picDowngrade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCnpjCpf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Timer timer1;
        private System.IO.FileSystemWatcher fsw;
        private System.Windows.Forms.Panel pnConfig;
        private System.Windows.Forms.Panel panel14;
        private Meus_Controles.FlatTabControl flatTabControl2;
        private System.Windows.Forms.TabPage monitorarNFe;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label lblMinutosNaoMonitoraNFe;
        private System.Windows.Forms.ComboBox comboMinutoNaoMonitoraNFe;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboMonitoraNfeSimNao;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtPastaNFe;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage NFe1;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lblMinutosEnviaNFe;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboMinutosEnvioNFe;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboVersaoNFe;
        private System.Windows.Forms.ComboBox comboEnvioXmlNFe;
        private System.Windows.Forms.CheckBox chSSL1NFe;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage monitorarNFSe;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtPastaNFSe;
        private System.Windows.Forms.ComboBox comboMinutoNaoMonitoraNFSe;
        private System.Windows.Forms.Label lblMinutosNaoMonitoraNFse;
        private System.Windows.Forms.ComboBox comboMonitoraNfseSimNao;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TabPage NFSe1;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.Panel panel46;
        private System.Windows.Forms.Panel panel47;
        private System.Windows.Forms.Label lblMinutosEnviaNFSe;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox comboMinutosEnvioNFSe;
        private System.Windows.Forms.ComboBox comboEnvioXmlNFSe;
        private System.Windows.Forms.CheckBox chSSL1NFSe;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TabPage Email;
        private System.Windows.Forms.TextBox txtSenhaEmail;
        private System.Windows.Forms.TextBox txtUsuarioEmail;
        private System.Windows.Forms.TextBox txtPortaEmail;
        private System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lbl78;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.CheckBox chSSLEmail;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.NotifyIcon notifyIcon2;
        private System.Windows.Forms.NotifyIcon notifyIcon3;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel pnConfiguracao;
        private Meus_Controles.GroupBoxCustom groupBoxCustom2;
        public System.Windows.Forms.TextBox txtSenhaUsuario;
        public System.Windows.Forms.TextBox txtUsurio;
        public System.Windows.Forms.TextBox txtPorta;
        public System.Windows.Forms.TextBox txtBaseDados;
        public System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.CheckBox chSSL;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private Meus_Controles.GroupBoxCustom groupBoxCustom1;
        private System.Windows.Forms.RadioButton rbAutomatico;
        private System.Windows.Forms.RadioButton rbManual;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer relogio;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.NotifyIcon notifyIcon4;
        public System.Windows.Forms.NotifyIcon notifyIcon5;
        private System.Windows.Forms.Label lblVersaoSistema;
        public System.Windows.Forms.Timer timer5;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.IO.FileSystemWatcher fsw1;
        private System.ComponentModel.BackgroundWorker bgUpdate;
    }
}
