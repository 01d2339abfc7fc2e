/*
 * Gives the operation screens their fixed texts as read-only static properties of the partial
 * ListaTextos class. Each getter returns the same literal on every read, so there is no state, no
 * lookup and no order of calls to keep. The C# compiler joins this part with the other parts into
 * one class, so a property name used in two parts stops the build. Labels for numeric inputs carry
 * their unit in parentheses inside the text itself, such as km/h, ha, ha/h, L, cm, s and ms.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Traducao
{
    /// <summary>Texts of the operation settings: working speed, goals, theoretical dose, tank fill and the per-line settings.</summary>
    public static partial class ListaTextos
    {
        /// <summary>
        /// The same words are also kept under PopUpSistemaVelocidadeDeTrabalho in the main part.
        /// Because the two keys are separate, rewording one leaves the other screen unchanged.
        /// </summary>
        public static string ConfiguracaoVelocidadeDeTrabalhoTitulo => "Velocidade de trabalho";
        public static string ConfiguracaoVelocidadeDeTrabalho => "Configuração da velocidade de trabalho";
        /// <summary>
        /// The unit is part of the label text. Changing the unit here changes only what is shown,
        /// not how any value is read.
        /// </summary>
        public static string ConfiguracaoVelocidadeDeTrabalhoVelocidadeTeoricaDoTrabalho => "Velocidade teórica de trabalho (km/h)";

        /// <summary>
        /// The warning text is split over four keys, one per line, from Linha1 to Linha4. The
        /// sentence runs across the lines, so rewording one line means keeping the others in step.
        /// </summary>
        public static string PopUpConfigurarVelocidadeDeTrabalhoAvisoDeVelocidadeTitulo => "Aviso de velocidade";
        public static string PopUpConfigurarVelocidadeDeTrabalhoAvisoDeVelocidadeTextoLinha1 => "A velocidade teórica é a velocidade máxima";
        public static string PopUpConfigurarVelocidadeDeTrabalhoAvisoDeVelocidadeTextoLinha2 => "em que a máquina pode trabalhar";
        public static string PopUpConfigurarVelocidadeDeTrabalhoAvisoDeVelocidadeTextoLinha3 => "mantendo a dose configurada.";
        public static string PopUpConfigurarVelocidadeDeTrabalhoAvisoDeVelocidadeTextoLinha4 => "Acima dela a dose não é garantida.";

        /// <summary>
        /// This has the same text as PopUpConfiguracaoDeMetasTitulo in the main part, but it is a
        /// separate key.
        /// </summary>
        public static string ConfiguracaoDeMetasTitulo => "Configuração de metas";
        public static string ConfiguracaoDeMetasTiposDeMetas => "Tipos de metas";
        public static string ConfiguracaoDeMetasVelocidade => "Velocidade";
        public static string ConfiguracaoDeMetasAreaTrabalhada => "Área trabalhada";
        public static string ConfiguracaoDeMetasRendimento => "Rendimento";
        public static string ConfiguracaoDeMetasBtnConfigurar => "Configurar";

        /// <summary>
        /// The area, yield and speed goal blocks each follow the same pattern: a title, a heading
        /// with the unit, then a maximum, a minimum and a standard deviation.
        /// </summary>
        public static string ConfigurarMetasDeAreaTrabalhadaTitulo => "Metas de área trabalhada";
        public static string ConfigurarMetasDeAreaTrabalhadaMetasDeAreaTrabalhada => "Metas de área trabalhada (ha)";
        public static string ConfigurarMetasDeAreaTrabalhadaAreaMaxima => "Área máxima";
        public static string ConfigurarMetasDeAreaTrabalhadaAreaMinima => "Área mínima";
        /// <summary>
        /// "Desvio padrão" is repeated under three keys, one for each goal block, so each block can
        /// be reworded on its own.
        /// </summary>
        public static string ConfigurarMetasDeAreaTrabalhadaDesvioPadrao => "Desvio padrão";

        public static string ConfigurarMetasDeRendimentoTitulo => "Metas de rendimento";
        /// <summary>
        /// The yield unit is ha/h, unlike the ha of the area goals and the km/h of the speed goals.
        /// </summary>
        public static string ConfigurarMetasDeRendimentoMetasDeRendimento => "Metas de rendimento (ha/h)";
        public static string ConfigurarMetasDeRendimentoRendimentoMaximo => "Rendimento máximo";
        public static string ConfigurarMetasDeRendimentoRendimentoMinimo => "Rendimento mínimo";
        public static string ConfigurarMetasDeRendimentoDesvioPadrao => "Desvio padrão";

        public static string ConfigurarMetasDeVelocidadesTitulo => "Metas de velocidade";
        public static string ConfigurarMetasDeVelocidadeMetasDeVelocidade => "Metas de velocidade (km/h)";
        public static string ConfigurarMetasDeVelocidadeVelocidadeMaxima => "Velocidade máxima";
        public static string ConfigurarMetasDeVelocidadeVelocidadeMinima => "Velocidade mínima";
        public static string ConfigurarMetasDeVelocidadeDesvioPadrao => "Desvio padrão";

        /// <summary>
        /// "Dose teórica" also appears twice in the tests part, as
        /// AvaliarCalibracaoLinhaDoseTeorica and AvaliarCalibracaoLinhaButtonDoseTeorica.
        /// </summary>
        public static string DoseTeoricaTitulo => "Dose teórica";
        public static string DoseTeoricaIrrigacao => "Irrigação";
        public static string DoseTeoricaVolumePorPlanta => "Volume por planta (L)";
        public static string DoseTeoricaRaioDeIrrigacao => "Raio de irrigação (cm)";
        /// <summary>
        /// Unlike the volume and radius labels next to it, this label carries no unit.
        /// </summary>
        public static string DoseTeoricaDistanciaEntreLinhas => "Distância entre linhas";
        public static string DoseTeoricaMapaDePlantas => "Mapa de plantas";
        public static string DoseTeoricaImportarArquivo => "Importar arquivo";
        public static string DoseTeoricaExportarArquivo => "Exportar arquivo";

        public static string TanqueDeIrrigacaoTitulo => "Tanque de irrigação";
        public static string NivelDoTanqueDeIrrigacao => "Nível do tanque de irrigação";
        /// <summary>
        /// The tank capacity is shown in litres, the same unit as the per-plant volume.
        /// </summary>
        public static string CapacidadePresenteNoTanque => "Capacidade presente no tanque (L)";

        public static string ConfiguracaoDeTempoDeCalibracaoLinhaTitulo => "Tempo de calibração - Linha";
        public static string ConfiguracaoDeTempoDeCalibracaoLinhaConfigurarTempoDeCalibracao => "Configurar tempo de calibração";
        /// <summary>
        /// This label is split into two keys. Parte1 holds the words and Parte2 holds only the unit
        /// "(s)".
        /// </summary>
        public static string ConfiguracaoDeTempoDeCalibracaoLinhaTempoNoTesteDeCalibracaoDaLinhaParte1 => "Tempo no teste de calibração da linha";
        public static string ConfiguracaoDeTempoDeCalibracaoLinhaTempoNoTesteDeCalibracaoDaLinhaParte2 => "(s)";

        public static string ConfigurarInerciaDaValvulaDeIrrigacaoLinhaTitulo => "Inércia das válvulas - Linha";
        public static string InerciaDaValvulaDeIrrigacaoLinha => "Inércia da válvula de irrigação";
        /// <summary>
        /// The valve opening and closing times are in milliseconds, while the calibration test time
        /// above is in seconds.
        /// </summary>
        public static string ConfigurarInerciaDaValvulaDeIrrigacaoLinhaTempoParaAberturaValvula => "Tempo para abertura da válvula (ms)";
        public static string ConfigurarInerciaDaValvulaDeIrrigacaoLinhaTempoParaFechamentoValvula => "Tempo para fechamento da válvula (ms)";
    }
}
