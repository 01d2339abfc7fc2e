/*
 * Portuguese display texts for the AB-line management, line configuration and GPS information
 * screens. Each is a read-only static property returning a fixed literal. As part of the partial
 * class ListaTextos, every name here must differ from those in the other parts.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Traducao
{
    /// <summary>Texts of the AB-line management and the GPS information screens.</summary>
    public static partial class ListaTextos
    {
        public static string GerenciarRetaABTitulo => "Gerenciar retas AB";
        public static string GerenciarRetaABTituloFrameRetasAB => "Retas AB";
        public static string GerenciarRetaABRenomear => "Renomear";
        public static string GerenciarRetaABInformacao => "Informação";
        public static string GerenciarRetaABApagar => "Apagar";
        /// <summary>
        /// Same text as Configurar in the installation part, but a separate property, so the two
        /// can change independently.
        /// </summary>
        public static string GerenciarRetaABConfigurar => "Configurar";
        public static string GerenciarRetaABImportarArquivo => "Importar arquivo";
        public static string GerenciarRetaABExportarArquivo => "Exportar arquivo";
        public static string GerenciarRetaABNovoNome => "Novo nome da reta";
        public static string GerenciarRetaABCancelar => "Cancelar";

        /// <summary>
        /// Labels of the single-line configuration screen; the offset label's text states its unit,
        /// metres.
        /// </summary>
        public static string GerenciarConfigurarRetaTitulo => "Configurar reta";
        public static string GerenciarConfigurarRetaTituloFrameArquivosRetasAB => "Arquivos de retas AB";
        public static string GerenciarConfigurarRetaPropriedadesReta => "Propriedades da reta";
        public static string GerenciarConfigurarRetaDataDeCriacao => "Data de criação";
        public static string GerenciarConfigurarRetaHoraCriacao => "Hora de criação";
        public static string GerenciarConfigurarRetaDeslocamento => "Deslocamento (m)";

        /// <summary>
        /// Captions for the GPS readings on the information screen; only the captions live here,
        /// not the values.
        /// </summary>
        public static string InformacaoDoGpsTitulo => "Informações do GPS";
        public static string InformacaoDoGpsInformacao => "Informação";
        public static string InformacaoDoGpsData => "Data";
        public static string InformacaoDoGpsHora => "Hora";
        public static string InformacaoDoGpsLatitude => "Latitude";
        public static string InformacaoDoGpsLongitude => "Longitude";
        public static string InformacaoDoGpsAltitude => "Altitude";
        public static string InformacaoDoGpsVelocidade => "Velocidade";
        public static string InformacaoDoGpsHeading => "Rumo";
        public static string InformacaoDoGpsSatelite => "Satélites";
        public static string InformacaoDoGpsHdop => "HDOP";
    }
}
