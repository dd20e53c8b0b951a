using System.CodeDom.Compiler;

namespace MonitorFiscal.WsNfseGinfesP
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarSituacaoLoteRpsCompletedEventHandler(object sender, ConsultarSituacaoLoteRpsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarSituacaoLoteRpsV3CompletedEventHandler(object sender, ConsultarSituacaoLoteRpsV3CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void RecepcionarLoteRpsCompletedEventHandler(object sender, RecepcionarLoteRpsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void RecepcionarLoteRpsV3CompletedEventHandler(object sender, RecepcionarLoteRpsV3CompletedEventArgs e);
}

namespace MonitorFiscal.ws4rConsultaH
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
}

namespace MonitorFiscal.ws4rEnvioH
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
}

namespace MonitorFiscal.ws4rPCancelaP
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
}

namespace MonitorFiscal.ws4rPConsultaP
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
}

namespace MonitorFiscal.ws4rPEnvioP
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ExecuteCompletedEventHandler(object sender, ExecuteCompletedEventArgs e);
}

namespace MonitorFiscal.wsAutorizacao400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteCompletedEventHandler(object sender, nfeAutorizacaoLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteZipCompletedEventHandler(object sender, nfeAutorizacaoLoteZipCompletedEventArgs e);
}

namespace MonitorFiscal.wsCTeDistribuicao
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteDistDFeInteresseCompletedEventHandler(object sender, cteDistDFeInteresseCompletedEventArgs e);
}

namespace MonitorFiscal.wsClienteWelnozo
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void PegaErroCompletedEventHandler(object sender, PegaErroCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_scalarCompletedEventHandler(object sender, banco_scalarCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_selectCompletedEventHandler(object sender, banco_selectCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_select_multiploCompletedEventHandler(object sender, banco_select_multiploCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_select_testeCompletedEventHandler(object sender, banco_select_testeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_update1CompletedEventHandler(object sender, banco_update1CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_updateCompletedEventHandler(object sender, banco_updateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_update_transactionCompletedEventHandler(object sender, banco_update_transactionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void inicia_transactionCompletedEventHandler(object sender, inicia_transactionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_commitCompletedEventHandler(object sender, transaction_commitCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_fecharCompletedEventHandler(object sender, transaction_fecharCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_rollbackCompletedEventHandler(object sender, transaction_rollbackCompletedEventArgs e);
}

namespace MonitorFiscal.wsConectaWelnozo
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void PegaErroCompletedEventHandler(object sender, PegaErroCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_scalarCompletedEventHandler(object sender, banco_scalarCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_selectCompletedEventHandler(object sender, banco_selectCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_select_multiploCompletedEventHandler(object sender, banco_select_multiploCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_select_testeCompletedEventHandler(object sender, banco_select_testeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_update1CompletedEventHandler(object sender, banco_update1CompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_updateCompletedEventHandler(object sender, banco_updateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void banco_update_transactionCompletedEventHandler(object sender, banco_update_transactionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void inicia_transactionCompletedEventHandler(object sender, inicia_transactionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_commitCompletedEventHandler(object sender, transaction_commitCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_fecharCompletedEventHandler(object sender, transaction_fecharCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void transaction_rollbackCompletedEventHandler(object sender, transaction_rollbackCompletedEventArgs e);
}

namespace MonitorFiscal.wsConsulta400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeConsultaNFCompletedEventHandler(object sender, nfeConsultaNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsConsultaCTe
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteConsultaCTCompletedEventHandler(object sender, cteConsultaCTCompletedEventArgs e);
}

namespace MonitorFiscal.wsContAut400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteCompletedEventHandler(object sender, nfeAutorizacaoLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteZipCompletedEventHandler(object sender, nfeAutorizacaoLoteZipCompletedEventArgs e);
}

namespace MonitorFiscal.wsContConsulta400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeConsultaNFCompletedEventHandler(object sender, nfeConsultaNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRSAut400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteCompletedEventHandler(object sender, nfeAutorizacaoLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteZipCompletedEventHandler(object sender, nfeAutorizacaoLoteZipCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRSConsulta400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeConsultaNFCompletedEventHandler(object sender, nfeConsultaNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRSRecep400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRecepcaoEventoCompletedEventHandler(object sender, nfeRecepcaoEventoCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRSRetAut400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRetAutorizacaoLoteCompletedEventHandler(object sender, nfeRetAutorizacaoLoteCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRSStatus400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeStatusServicoNFCompletedEventHandler(object sender, nfeStatusServicoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRecep400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRecepcaoEventoCompletedEventHandler(object sender, nfeRecepcaoEventoCompletedEventArgs e);
}

namespace MonitorFiscal.wsContRetAut400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRetAutorizacaoLoteCompletedEventHandler(object sender, nfeRetAutorizacaoLoteCompletedEventArgs e);
}

namespace MonitorFiscal.wsContStatus400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeStatusServicoNFCompletedEventHandler(object sender, nfeStatusServicoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsEventoCTe
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteRecepcaoEventoCompletedEventHandler(object sender, cteRecepcaoEventoCompletedEventArgs e);
}

namespace MonitorFiscal.wsInutilizacao400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeInutilizacaoNFCompletedEventHandler(object sender, nfeInutilizacaoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsInutilizacaoCte
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteInutilizacaoCTCompletedEventHandler(object sender, cteInutilizacaoCTCompletedEventArgs e);
}

namespace MonitorFiscal.wsNFCeAutorizacao
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteCompletedEventHandler(object sender, nfeAutorizacaoLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeAutorizacaoLoteZipCompletedEventHandler(object sender, nfeAutorizacaoLoteZipCompletedEventArgs e);
}

namespace MonitorFiscal.wsNFCeRetAut4001
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRetAutorizacaoLoteCompletedEventHandler(object sender, nfeRetAutorizacaoLoteCompletedEventArgs e);
}

namespace MonitorFiscal.wsNFCeStatus4001
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeStatusServicoNFCompletedEventHandler(object sender, nfeStatusServicoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsNFDistribuicao1
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeDistDFeInteresseCompletedEventHandler(object sender, nfeDistDFeInteresseCompletedEventArgs e);
}

namespace MonitorFiscal.wsNFSeSP1
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelamentoNFeCompletedEventHandler(object sender, CancelamentoNFeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaCNPJCompletedEventHandler(object sender, ConsultaCNPJCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaInformacoesLoteCompletedEventHandler(object sender, ConsultaInformacoesLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaLoteCompletedEventHandler(object sender, ConsultaLoteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaNFeCompletedEventHandler(object sender, ConsultaNFeCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaNFeEmitidasCompletedEventHandler(object sender, ConsultaNFeEmitidasCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaNFeRecebidasCompletedEventHandler(object sender, ConsultaNFeRecebidasCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void EnvioLoteRPSCompletedEventHandler(object sender, EnvioLoteRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void EnvioRPSCompletedEventHandler(object sender, EnvioRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void TesteEnvioLoteRPSCompletedEventHandler(object sender, TesteEnvioLoteRPSCompletedEventArgs e);
}

namespace MonitorFiscal.wsNotaControl1
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarNfseCompletedEventHandler(object sender, CancelarNfseCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaNFSePorRPSCompletedEventHandler(object sender, ConsultaNFSePorRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultaSituacaoLoteRPSCompletedEventHandler(object sender, ConsultaSituacaoLoteRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarDadosCadastraisCompletedEventHandler(object sender, ConsultarDadosCadastraisCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarLoteRpsCompletedEventHandler(object sender, ConsultarLoteRpsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarNFSePorRPSCompletedEventHandler(object sender, ConsultarNFSePorRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarNfseCompletedEventHandler(object sender, ConsultarNfseCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarSituacaoLoteRPSCompletedEventHandler(object sender, ConsultarSituacaoLoteRPSCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarUrlVisualizacaoNfseCompletedEventHandler(object sender, ConsultarUrlVisualizacaoNfseCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarUrlVisualizacaoNfseSerieCompletedEventHandler(object sender, ConsultarUrlVisualizacaoNfseSerieCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void RecepcionarLoteRpsCompletedEventHandler(object sender, RecepcionarLoteRpsCompletedEventArgs e);
}

namespace MonitorFiscal.wsRecepcao4001
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRecepcaoEventoCompletedEventHandler(object sender, nfeRecepcaoEventoCompletedEventArgs e);
}

namespace MonitorFiscal.wsRecepcaoAN400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRecepcaoEventoNFCompletedEventHandler(object sender, nfeRecepcaoEventoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsRecepcaoCTe
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteRecepcaoLoteCompletedEventHandler(object sender, cteRecepcaoLoteCompletedEventArgs e);
}

namespace MonitorFiscal.wsRetAutorizacao400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeRetAutorizacaoLoteCompletedEventHandler(object sender, nfeRetAutorizacaoLoteCompletedEventArgs e);
}

namespace MonitorFiscal.wsRetRecepcaoCTe
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteRetRecepcaoCompletedEventHandler(object sender, cteRetRecepcaoCompletedEventArgs e);
}

namespace MonitorFiscal.wsStatus400
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void nfeStatusServicoNFCompletedEventHandler(object sender, nfeStatusServicoNFCompletedEventArgs e);
}

namespace MonitorFiscal.wsStatusCTe
{
    [GeneratedCode("System.Web.Services", "4.8.3752.0")]
    public delegate void cteStatusServicoCTCompletedEventHandler(object sender, cteStatusServicoCTCompletedEventArgs e);
}
