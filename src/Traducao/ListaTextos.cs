/*
 * Holds the shared texts of the main screen's system, tank, GPS and irrigation-line pop-ups as
 * fixed static getters. This part and the other parts compile into one class, and none of the
 * getters keep state.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Traducao
{
    /// <summary>The app's texts, in pt-BR. Each area of screens keeps its keys in a part of its own.</summary>
    public static partial class ListaTextos
    {
        public static string RootOperacaoLitros => "litros";

        public static string PopUpSistemaTitulo => "Sistema";
        public static string PopUpConfiguracaoDoDispositivoTitulo => "Configuração do dispositivo";
        public static string PopUpSistemaConfiguracaoAplicativo => "Configuração do aplicativo";
        public static string PopUpSistemaVelocidadeDeTrabalho => "Velocidade de trabalho";
        public static string PopUpConfiguracaoDeMetasTitulo => "Configuração de metas";
        public static string PopUpSistemaInformacao => "Informações";

        public static string PopUpTanqueTitulo => "Tanque";
        public static string PopUpTanqueEncher => "Encher";
        public static string PopUpTanqueConfigurar => "Configurar";

        public static string PopUpGpsTitulo => "GPS";
        /// <summary>
        /// This has the same text as PopUpSistemaInformacao, under its own key.
        /// </summary>
        public static string PopUpGpsInformacao => "Informações";

        public static string PopUpLinhaIrrigacaoTitulo => "Linha";
        public static string PopUpLinhaIrrigacaoTesteDeCalibracao => "Teste de calibração";
        public static string PopUpLinhaIrrigacaoTesteDeVolume => "Teste de volume";
        public static string PopUpLinhaIrrigacaoAvaliarCalibracao => "Avaliar calibração";
        public static string PopUpLinhaIrrigacaoConfiguracaoAvancada => "Configuração avançada";
        public static string PopUpLinhaIrrigacaoConfiguracaoAvancadaTitulo => "Configuração avançada";
        public static string PopUpLinhaIrrigacaoConfiguracaoAvancadaInerciaDasValvulas => "Inércia das válvulas";
        public static string PopUpLinhaIrrigacaoConfiguracaoAvancadaTempoDeCalibracao => "Tempo de calibração";
        public static string PopUpLinhaIrrigacaoConfiguracaoAvancadaEndereco => "Endereço";
    }
}
