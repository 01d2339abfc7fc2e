/*
 * Portuguese display texts for the installation settings and their sub-screens. They cover enabled
 * licences, irrigation commands, valve inertia and its help pop-up, irrigation lines, line
 * spacing, the central line offset, GPS-to-irrigation distance, the navigation guide and the tank.
 * Every entry is a static property returning a fixed literal, grouped by screen through its name
 * prefix. A screen's title and its frame caption are separate properties even where the texts
 * match. The unit each field expects is written into its label.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Traducao
{
    /// <summary>The installation settings' texts.</summary>
    public static partial class ListaTextos
    {
        /// <summary>
        /// Has no screen prefix, unlike the other entries here.
        /// </summary>
        public static string Configurar => "Configurar";

        public static string ConfiguracaoDeInstalacaoTitulo => "Configuração de instalação";
        public static string ConfiguracaoDeInstalacaoLicencasHabilitadas => "Licenças habilitadas";
        public static string ConfiguracaoDeInstalacaoTaxaFixa => "Taxa fixa";
        public static string ConfiguracaoDeInstalacaoTaxaVariadaEMapas => "Taxa variada e mapas";
        public static string ConfiguracaoDeInstalacaoTelaGuiaDeNavegacao => "Tela guia de navegação";
        public static string ConfiguracaoDeInstalacaoConfigurarIrrigacao => "Configurar irrigação";
        public static string ConfiguracaoDeInstalacaoComandosDeIrrigacao => "Comandos de irrigação";
        public static string ConfiguracaoDeInstalacaoLinhasDeIrrigacao => "Linhas de irrigação";
        public static string ConfiguracaoDeInstalacaoTanqueDeIrrigacao => "Tanque de irrigação";

        /// <summary>
        /// Labels of the command settings. Units differ between fields: centimetres for valve
        /// spacing and seconds for the calibration test time, so a new field needs its own unit in
        /// the text.
        /// </summary>
        public static string ConfiguracaoComandosDeIrrigacaoTitulo => "Comandos de irrigação";
        public static string ConfiguracaoComandosDeIrrigacao => "Comandos de irrigação";
        public static string ConfiguracaoComandosDeIrrigacaoNomeDoProduto => "Nome do produto";
        public static string ConfiguracaoComandosDeIrrigacaoQuantidadeDeLinhas => "Quantidade de linhas";
        public static string ConfiguracaoComandosDeIrrigacaoQuantidadeDeValvulasPorLinha => "Quantidade de válvulas por linha";
        public static string ConfiguracaoComandosDeIrrigacaoDistanciaEntreValvulas => "Distância entre válvulas (cm)";
        public static string ConfiguracaoComandosDeIrrigacaoTempoNoTesteDeCalibracao => "Tempo no teste de calibração (s)";
        public static string ConfiguracaoComandosDeIrrigacaoInerciaDasValvulas => "Inércia das válvulas";

        /// <summary>
        /// The inertia times are in milliseconds, unlike the calibration test time above, which is
        /// in seconds.
        /// </summary>
        public static string ConfiguracaoInerciaDasValvulasDeIrrigacaoTitulo => "Inércia das válvulas de irrigação";
        public static string ConfiguracaoInerciaDasValvulasDeIrrigacao => "Inércia das válvulas";
        public static string ConfiguracaoInerciaDasValvulasDeIrrigacaoTempoParaAberturaDaValvula => "Tempo para abertura da válvula (ms)";
        public static string ConfiguracaoInerciaDasValvulasDeIrrigacaoTempoParaFechamentoDaValvula => "Tempo para fechamento da válvula (ms)";

        public static string PopUpAvisoInerciaDasValvulasInformacaoTitulo => "Informação";
        /// <summary>
        /// The help text is split into three properties, one per line, read in order from Linha1 to
        /// Linha3.
        /// </summary>
        public static string PopUpAvisoInerciaDasValvulasTextoLinha1 => "Inércia é o tempo que a válvula leva";
        public static string PopUpAvisoInerciaDasValvulasTextoLinha2 => "para abrir ou fechar após o comando.";
        public static string PopUpAvisoInerciaDasValvulasTextoLinha3 => "Informe os tempos em milissegundos (ms).";

        public static string ConfiguracaoLinhasDeIrrigacaoTitulo => "Linhas de irrigação";
        public static string ConfiguracaoLinhasDeIrrigacao => "Linhas de irrigação";
        /// <summary>
        /// Menu entries that open the three line settings screens listed below.
        /// </summary>
        public static string ConfiguracaoLinhasDeIrrigacaoDistanciaGpsEIrrigacao => "Distância entre GPS e irrigação";
        public static string ConfiguracaoLinhasDeIrrigacaoDistanciaEntreLinhas => "Distância entre linhas";
        public static string ConfiguracaoLinhasDeIrrigacaoDeslocamentoLinhaCentral => "Deslocamento da linha central";

        /// <summary>
        /// Labels of the line spacing screen, all in metres.
        /// </summary>
        public static string ConfigurarDistanciaEntreLinhasTitulo => "Distância entre linhas";
        public static string ConfigurarDistanciaEntreLinhasQuantidadeDeLinhas => "Quantidade de linhas:";
        public static string ConfigurarDistanciaEntreLinhasLarguraTotalDeTrabalho => "Largura total de trabalho (m):";
        public static string ConfigurarDistanciaEntreLinhasDistanciaEntreLinhas => "Distância entre linhas (m)";

        public static string ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoTitulo => "Deslocamento da linha central";
        public static string ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoDeslocamentoDaLinhaCentral => "Deslocamento da linha central (m)";
        /// <summary>
        /// Direction choices for the central line offset. The GPS distance screen below has its own
        /// pair with the same texts.
        /// </summary>
        public static string ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoParaTras => "Para trás";
        public static string ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoParaFrente => "Para frente";

        public static string ConfiguracaoDistanciaEntreGpsEIrrigacaoTitulo => "Distância entre GPS e irrigação";
        public static string ConfiguracaoDistanciaEntreGpsEIrrigacaoDistanciaEntreGpseIrrigacao => "Distância entre GPS e irrigação (m)";
        public static string ConfiguracaoDistanciaEntreGpsEIrrigacaoParaTras => "Para trás";
        public static string ConfiguracaoDistanciaEntreGpsEIrrigacaoParaFrente => "Para frente";

        public static string ConfiguracaoGuiaDeNavegacaoTitulo => "Guia de navegação";
        public static string ConfiguracaoGuiaDeNavegacao => "Guia de navegação";
        /// <summary>
        /// Navigation guide distances, all in metres, for the hitch and the red lights.
        /// </summary>
        public static string ConfiguracaoGuiaDeNavegacaoDistanciaGpsAteEngate => "Distância do GPS até o engate (m)";
        public static string ConfiguracaoGuiaDeNavegacaoDistanciaLigarPrimeiraLuzVermelha => "Distância para ligar a primeira luz vermelha (m)";
        public static string ConfiguracaoGuiaDeNavegacaoDistanciaLigarLuzesVermelhasSeguintes => "Distância para ligar as luzes vermelhas seguintes (m)";

        public static string ConfigurarTanqueDeIrrigacaoTitulo => "Tanque de irrigação";
        public static string ConfigurarTanqueDeIrrigacao => "Tanque de irrigação";
        /// <summary>
        /// The tank capacity is in litres and the alarm level is a percentage.
        /// </summary>
        public static string ConfigurarTanqueDeIrrigacaoCapacidadeDoTanque => "Capacidade do tanque (L)";
        public static string ConfigurarTanqueDeIrrigacaoNivelDeAlarme => "Nível de alarme (%)";
    }
}
