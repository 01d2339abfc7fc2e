/*
 * Holds the texts of the per-line calibration, volume and evaluation screens and of their
 * confirmation pop-ups, as constant static getters of the partial ListaTextos class. The getters
 * keep no state and need nothing to be called first. Screens that show the same words still read
 * their own keys, so editing the text of one pop-up or button leaves the others as they are.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Traducao
{
    /// <summary>Texts of the line tests, their evaluation and their warning pop-ups.</summary>
    public static partial class ListaTextos
    {
        public static string TesteDeCalibracaoLinhaTitulo => "Teste de calibração - Linha";
        public static string TesteDeCalibracaoLinhaBtnCalibrar => "Calibrar";
        /// <summary>
        /// The test screens share the text "Parar", but each has its own key; the volume test's is
        /// TesteDeVolumeLinhaBtnParar.
        /// </summary>
        public static string TesteDeCalibracaoLinhaBtnParar => "Parar";
        public static string TesteDeCalibracaoLinhaBtnErro => "Erro";
        public static string TesteDeCalibracaoLinhaValorDaCalibracao => "Valor da calibração";
        public static string TesteDeCalibracaoLinhaVolumeTotalColetado => "Volume total coletado (L)";

        public static string TesteDeVolumeLinhaTitulo => "Teste de volume - Linha";
        /// <summary>
        /// The first and second valve prompts are kept as separate keys, one for each selection
        /// step of the volume test.
        /// </summary>
        public static string TesteDeVolumeLinhaSelecione1Valvula => "Selecione a 1ª válvula";
        public static string TesteDeVolumeLinhaEtapa2Selecione2Valvula => "Selecione a 2ª válvula";
        public static string TesteDeVolumeLinhaBtnTestar => "Testar";
        public static string TesteDeVolumeLinhaBtnParar => "Parar";

        public static string AvaliarCalibracaoLinhaTitulo => "Avaliar calibração - Linha";
        public static string AvaliarCalibracaoLinhaVelocidade => "Velocidade (km/h)";
        /// <summary>
        /// The evaluation texts come in pairs for one valve and two valves: the real radius here,
        /// km/h at 91 and 92, and litres at 97 and 98.
        /// </summary>
        public static string AvaliarCalibracaoLinha2ValvulasRaioReal => "2 válvulas - raio real";
        public static string AvaliarCalibracaoLinha1ValvulaRaioReal => "1 válvula - raio real";
        public static string AvaliarCalibracaoLinhaCalibracao => "Calibração";
        public static string AvaliarCalibracaoLinhaVelocidadeMaxima => "Velocidade máxima";
        public static string AvaliarCalibracaoLinha1ValvulaKm => "1 válvula (km/h)";
        public static string AvaliarCalibracaoLinha2ValvulaKm => "2 válvulas (km/h)";
        /// <summary>
        /// This has the same text as AvaliarCalibracaoLinhaButtonDoseTeorica below and as
        /// DoseTeoricaTitulo in the operation part; they are three separate keys.
        /// </summary>
        public static string AvaliarCalibracaoLinhaDoseTeorica => "Dose teórica";
        public static string AvaliarCalibracaoLinhaPlanta => "Planta (L)";
        public static string AvaliarCalibracaoLinhaRaio => "Raio (cm)";
        public static string AvaliarCalibracaoLinhaVolumeDeCalibracao => "Volume de calibração";
        public static string AvaliarCalibracaoLinha1ValvulaLitros => "1 válvula (L)";
        public static string AvaliarCalibracaoLinha2ValvulasLitros => "2 válvulas (L)";
        public static string AvaliarCalibracaoLinhaTesteDeCalibracao => "Teste de calibração";
        public static string AvaliarCalibracaoLinhaVelocidadeDeTrabalho => "Velocidade de trabalho";
        public static string AvaliarCalibracaoLinhaButtonDoseTeorica => "Dose teórica";

        /// <summary>
        /// "Atenção" is repeated as AvisoTesteVolumePopUpTitulo, with a key for each pop-up.
        /// </summary>
        public static string AvisoTesteCalibracaoPopUpTitulo => "Atenção";
        /// <summary>
        /// The calibration warning body spans Linha1 to Linha3, one key per line, with the question
        /// kept on the last line.
        /// </summary>
        public static string AvisoTesteCalibracaoPopUpLinha1 => "O teste abrirá as válvulas desta linha.";
        public static string AvisoTesteCalibracaoPopUpLinha2 => "Posicione o recipiente de coleta.";
        public static string AvisoTesteCalibracaoPopUpLinha3 => "Deseja iniciar a calibração?";
        /// <summary>
        /// The Não and Sim texts are repeated for the volume pop-up under their own keys.
        /// </summary>
        public static string AvisoTesteCalibracaoPopUpBtnNao => "Não";
        public static string AvisoTesteCalibracaoPopUpBtnSim => "Sim";

        public static string AvisoTesteVolumePopUpTitulo => "Atenção";
        /// <summary>
        /// The volume warning spans four lines, one more than the calibration warning, with the
        /// question on Linha4.
        /// </summary>
        public static string AvisoTesteVolumePopUpLinha1 => "O teste de volume aciona duas válvulas vizinhas.";
        public static string AvisoTesteVolumePopUpLinha2 => "Posicione os recipientes de coleta.";
        public static string AvisoTesteVolumePopUpLinha3 => "Mantenha o equipamento parado.";
        public static string AvisoTesteVolumePopUpLinha4 => "Deseja iniciar o teste?";
        public static string AvisoTesteVolumePopUpBtnNao => "Não";
        public static string AvisoTesteVolumePopUpBtnSim => "Sim";

        /// <summary>
        /// The text ends with a space, so anything joined directly after it stays a separate word.
        /// Trimming the space would run the two together.
        /// </summary>
        public static string AvisoTesteVolumeEtapaSelecaoPopUpLinha1 => "Você selecionou a válvula ";
        public static string AvisoTesteVolumeEtapaSelecaoPopUpLinha2 => "Deseja continuar?";
    }
}
