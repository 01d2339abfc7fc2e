using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xunit;
using Void = Solribex.Void;

namespace Irrigacao.Testes
{
    public class OperacaoTestes
    {
        /// <summary>
        /// Opening the working speed editor marks the system popup's button as pressed, and
        /// confirming sets it back to normal. The typed "12,5" is read with a comma as decimal
        /// separator, so it is stored as 12.5f in VelocidadeMaxima.
        /// </summary>
        [Fact]
        public void VelocidadeDeTrabalhoConfirmaEnviaComOBotaoPressionadoEnquantoAberta()
        {
            var inicio = new Inicio();
            inicio.Tocar("Sistema");
            // The popup's view model is kept here because the speed screen replaces the popup, and
            // the last assertion still reads this button's state.
            var sistema = ((SistemaPopUp)inicio.Pagina).ModeloApresentacao;

            inicio.Tocar("Velocidade de trabalho");
            Inicio.Esperar(() => inicio.Pagina is ConfigurarVelocidadeDeTrabalho);
            Assert.Equal(EstadosDoBotao.Pressionado, sistema.EstadoBtnSistemaVelocidadeDeTrabalho);
            inicio.Entradas[0].Text = "12,5";
            inicio.Tocar("Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            Assert.Equal(12.5f, inicio.Controlador.Parametros.VelocidadeMaxima);
            Assert.Equal(EstadosDoBotao.Normal, sistema.EstadoBtnSistemaVelocidadeDeTrabalho);
        }

        /// <summary>
        /// Runs once closing the warning by a background tap and once by the back button. Both must
        /// return to the very same speed screen instance and release its information button.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task AvisoDeVelocidadeAbrePeloBotaoDeInformacaoEFechaPeloFundoOuVoltar(bool fundo)
        {
            var inicio = new Inicio();
            inicio.Tocar("Sistema");
            inicio.Tocar("Velocidade de trabalho");
            Inicio.Esperar(() => inicio.Pagina is ConfigurarVelocidadeDeTrabalho);
            // Kept so that the return can be checked by reference, not only by type.
            var velocidade = (ConfigurarVelocidadeDeTrabalho)inicio.Pagina;

            inicio.Tocar("icone_informacao.png");

            Assert.IsType<AvisoDeVelocidadeTrabalhoPopUp>(inicio.Pagina);
            Assert.Contains("Aviso de velocidade", inicio.Textos);
            Assert.Equal(EstadosDoBotao.Pressionado, velocidade.ModeloApresentacao.EstadoBtnInformacao);
            var aviso = (AvisoDeVelocidadeTrabalhoPopUp)inicio.Pagina;
            if (fundo)
                await aviso.SendBackgroundClick();
            else
                aviso.SendBackButtonPressed();
            Inicio.Esperar(() => inicio.Pagina == velocidade);
            Assert.Equal(EstadosDoBotao.Normal, velocidade.ModeloApresentacao.EstadoBtnInformacao);
        }

        [Theory]
        [InlineData(0, typeof(ConfigurarMetasDeVelocidade), "Metas de velocidade")]
        [InlineData(1, typeof(ConfigurarMetasDeAreaTrabalhada), "Metas de área trabalhada")]
        [InlineData(2, typeof(ConfigurarMetasDeRendimento), "Metas de rendimento")]
        public void MetaConfirmadaVoltaNaTelaEVoltarDescartaAEdicao(int linha, Type tela, string titulo)
        {
            var inicio = new Inicio();
            // Picks the goal for this data row: 0 reads the sensor speed goal, 1 and 2 read the
            // indicator's worked area and yield goals. The selector is applied later to a device,
            // so the same assertions serve all three screens.
            Func<DispositivoAplicando, Meta> meta = new Func<DispositivoAplicando, Meta>[] { d => d.MetasSensor.Velocidade, d => d.MetasIndicador.AreaTrabalhada, d => d.MetasIndicador.Rendimento }[linha];
            inicio.Tocar("Sistema");
            inicio.Tocar("Configuração de metas");
            Inicio.Esperar(() => inicio.Pagina is ConfiguracaoDeMetas);
            var metas = (ConfiguracaoDeMetas)inicio.Pagina;

            // The data row counts from 0, while the tap's second argument counts the Configurar
            // buttons from 1, hence linha + 1.
            inicio.Tocar("Configurar", linha + 1);
            Inicio.Esperar(() => inicio.Pagina.GetType() == tela);
            Assert.Contains(titulo, inicio.Textos);
            var entradas = inicio.Entradas;
            // The three entries map in order to Maximo, Minimo and Desvio, as the tuple below
            // checks; "0,5" uses the comma decimal separator.
            entradas[0].Text = "9";
            entradas[1].Text = "3";
            entradas[2].Text = "0,5";
            inicio.Tocar("Confirmar");
            Inicio.Esperar(() => inicio.Pagina == metas);
            var confirmada = meta(inicio.IrrigationViewModel.DispositivoAplicando);
            Assert.Equal((9f, 3f, 0.5f), (confirmada.Maximo, confirmada.Minimo, confirmada.Desvio));

            inicio.Tocar("Configurar", linha + 1);
            Inicio.Esperar(() => inicio.Pagina.GetType() == tela);
            // Reopening shows the confirmed values, so the screen loads from the stored goal
            // rather than starting blank.
            Assert.Equal(new[] { "9", "3", "0,5" }, inicio.Entradas.Select(e => e.Text));
            inicio.Entradas[0].Text = "20";
            // Back after typing 20 must drop that edit: the clone still holds the confirmed 9.
            inicio.Pagina.SendBackButtonPressed();
            Inicio.Esperar(() => inicio.Pagina == metas);
            Assert.Equal(9f, meta(inicio.IrrigationViewModel.DispositivoAplicandoClone).Maximo);
        }

        [Fact]
        public void EncherOTanqueAtualizaONoDoTanque()
        {
            var inicio = new Inicio();
            inicio.Tocar("Tanque");
            inicio.Tocar("Encher");
            Inicio.Esperar(() => inicio.Pagina is TanqueDeIrrigacao);

            inicio.Entradas[0].Text = "600";
            inicio.Tocar("Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            // The percentage follows the litres in the same ratio as at start, where 250 litres
            // show 25 %, so 600 litres show 60 %.
            Assert.Contains("600,00 litros", inicio.Textos);
            Assert.Contains("60,00 %", inicio.Textos);
        }

        [Theory]
        [InlineData("Inércia das válvulas", "Inércia das válvulas - Linha 2", new[] { nameof(ParametrosDoDispositivo.TempoParaAberturaDaValvulaPorLinhaEmMilissegundos), nameof(ParametrosDoDispositivo.TempoParaFechamentoDaValvulaPorLinhaEmMilissegundos) })]
        [InlineData("Tempo de calibração", "Tempo de calibração - Linha 2", new[] { nameof(ParametrosDoDispositivo.TempoNoTesteDeCalibracaoPorSegundos) })]
        [InlineData("Endereço", "Endereço 2", new string[0])]
        public void ConfiguracaoDaLinhaAbreComONumeroDaLinhaEConfirmaOsParametros(string botao, string titulo, string[] parametros)
        {
            var inicio = new Inicio();
            inicio.Tocar("Linha 2");
            inicio.Tocar("Configuração avançada");
            var avancada = ((LinhaIrrigacaoAvancadaPopUp)inicio.Pagina).ModeloApresentacao;

            inicio.Tocar(botao);
            Inicio.Esperar(() => inicio.Textos.Contains(titulo));
            // One body serves all three buttons, so it only requires that one of the popup's three
            // button states is pressed.
            Assert.Contains(EstadosDoBotao.Pressionado, new[] { avancada.EstadoConfigurarInerciaDaValvulaDeIrrigacaoLinha, avancada.EstadoConfiguracaoDeTempoDeCalibracaoLinha, avancada.EstadoTesteDeCalibracaoLinha });
            var entradas = inicio.Entradas;
            Assert.Equal(parametros.Length, entradas.Length);
            for (var i = 0; i < entradas.Length; i++)
                entradas[i].Text = (40 + i).ToString();
            inicio.Tocar("Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            for (var i = 0; i < parametros.Length; i++)
                Assert.Equal(40f + i, typeof(ParametrosDoDispositivo).GetProperty(parametros[i]).GetValue(inicio.Controlador.Parametros));
        }

        /// <summary>
        /// Follows the dose screen from start to end: an import with no picker fails, a three plant
        /// shapefile loads, the map zooms, the plants are exported with the typed dose and radius,
        /// a failed reload clears the map, and confirming returns to the evaluation.
        /// </summary>
        [Fact]
        public void DoseTeoricaEditaADoseEExportaOMapaDePlantasComADose()
        {
            var inicio = new Inicio();
            AbrirDaAvaliacao(inicio, "Dose teórica");
            var dose = Assert.IsType<DoseTeorica>(inicio.Pagina);
            Tela.Dispor(dose);
            var mapa = Tela.Elementos(dose).OfType<ShapefileMapUI>().Single();
            inicio.Entradas[0].Text = "3,5";
            inicio.Entradas[1].Text = "45";

            // There is no file picker here; the two files go to what the pickers hand them to.
            inicio.Tocar("Importar arquivo");
            // The tap finds no picker, so the import ends in the error state before any plant is
            // loaded.
            Assert.Equal(EstadosDoBotao.Erro, dose.ModeloApresentacao.EstadoBtnImportarArquivo);
            CarregarMapa(dose, new Coordinate(0, 0), new Coordinate(100, 0), new Coordinate(100, 50));
            // A successful load sets the button back to normal and gives one map feature per
            // coordinate.
            Assert.Equal((EstadosDoBotao.Normal, 3), (dose.ModeloApresentacao.EstadoBtnImportarArquivo, mapa.Mapa.Feicoes.Count));
            var escala = mapa.Escala;
            inicio.Tocar("zoomIn.png");
            // One zoom in doubles the scale, compared to six decimal places.
            Assert.Equal(2 * escala, mapa.Escala, 6);
            var home = Environment.GetEnvironmentVariable("HOME");
            // HOME points at a fresh temporary folder so the export's location can be checked and
            // the folder removed afterwards. The old value is restored in finally even when an
            // assertion fails.
            var pessoal = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("HOME", pessoal);
            try
            {
                inicio.Tocar("Exportar arquivo");
                Assert.StartsWith(pessoal + System.IO.Path.DirectorySeparatorChar, dose.ModeloApresentacao.ArquivoExportado);
                // The file has one header line, then one line per plant numbered from 1 in
                // shapefile order, with its coordinates and the dose 3,5 and radius 45 typed
                // above. The file writes a dot as decimal separator, while the screen uses a
                // comma.
                Assert.Equal(new[] { "Planta;X;Y;VolumePorPlantaEmLitros;RaioDeIrrigacaoEmCentimetro", "1;0;0;3.5;45", "2;100;0;3.5;45", "3;100;50;3.5;45" }, File.ReadAllLines(dose.ModeloApresentacao.ArquivoExportado));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
                Directory.Delete(pessoal, true);
            }

            // Files that do not read as a shapefile leave no map.
            using (var texto = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Planta;X;Y\n1;0;0\n")))
                dose.CarregarShape(texto, texto);
            // The failure flags the button and also clears both the stored plant map and the map
            // control's map.
            Assert.Equal((EstadosDoBotao.Erro, null, null), (dose.ModeloApresentacao.EstadoBtnImportarArquivo, dose.ModeloApresentacao.MapaDePlantas, mapa.Mapa));
            inicio.Tocar("Confirmar");
            Inicio.Esperar(() => inicio.Pagina is Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao.AvaliarCalibracaoLinha);
            // Confirming writes the typed dose and radius, and the page returns to the evaluation
            // that the dose screen was opened from.
            Assert.Equal((3.5f, 45d), (inicio.Controlador.Parametros.VolumePorPlantaEmLitros, inicio.Controlador.Parametros.RaioDeIrrigacaoEmCentimetro));
        }

        [Fact]
        public void AvaliacaoAbreVelocidadeEDoseTeoricaQueAbreADistanciaEntreLinhasSemPerderADose()
        {
            var inicio = new Inicio();
            AbrirDaAvaliacao(inicio, "Velocidade de trabalho");
            Assert.IsType<ConfigurarVelocidadeDeTrabalho>(inicio.Pagina);
            inicio.Pagina.SendBackButtonPressed();

            AbrirDaAvaliacao(inicio, "Dose teórica");
            var dose = Assert.IsType<DoseTeorica>(inicio.Pagina);
            inicio.Entradas[0].Text = "3,5";
            inicio.Tocar(Solribex.Aplicacao.Irrigacao.Irrigation.Traducao.ListaTextos.DoseTeoricaDistanciaEntreLinhas);
            Assert.IsType<ConfigurarDistanciaEntreLinhas>(inicio.Pagina);
            Assert.Equal(EstadosDoBotao.Pressionado, dose.ModeloApresentacao.EstadoBtnDistanciaEntreLinhas);
            inicio.Entradas.Last().Text = "4";
            inicio.Tocar("Confirmar");

            // The distance screen opened over the dose screen: it sent its own edit and kept the dose being typed.
            Assert.Same(dose, inicio.Pagina);
            // The distance is written, while the volume stays at its starting 2 L: the 3,5 typed
            // on the dose screen is not sent until that screen confirms.
            Assert.Equal((4d, 2f), (inicio.Controlador.Parametros.DistanciaEntreLinhas, inicio.Controlador.Parametros.VolumePorPlantaEmLitros));
            Assert.Equal("3,5", inicio.Entradas[0].Text);
        }

        /// <summary>Opens the evaluation of line 1 from the main screen and taps its button showing <paramref name="botao"/>.</summary>
        private static void AbrirDaAvaliacao(Inicio inicio, string botao)
        {
            // This check lets callers use the helper either from the main screen or from an
            // evaluation that is already open, as happens after going back from the speed screen.
            if (!(inicio.Pagina is Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao.AvaliarCalibracaoLinha))
            {
                inicio.Tocar("Linha 1");
                inicio.Tocar("Avaliar calibração");
            }
            inicio.Tocar(botao);
        }

        /// <summary>Writes a point shapefile with a name per plant, and hands its two files to the dose screen's import.</summary>
        private static void CarregarMapa(DoseTeorica dose, params Coordinate[] plantas)
        {
            var pasta = Directory.CreateTempSubdirectory().FullName;
            try
            {
                // Each point gets a Nome attribute P1, P2 and so on in coordinate order, so the
                // .dbf has a column beside the geometry.
                var feicoes = plantas.Select((c, i) => new Feature(new NetTopologySuite.Geometries.Point(c), new AttributesTable { { "Nome", "P" + (i + 1) } }));
                // Writing plantas.shp also produces plantas.dbf with the same base name, which the
                // next lines open.
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(feicoes, System.IO.Path.Combine(pasta, "plantas.shp"));
                // The using blocks close both streams before finally deletes the folder, since a
                // file that is still open can block the delete on some systems.
                using (var shp = File.OpenRead(System.IO.Path.Combine(pasta, "plantas.shp")))
                using (var dbf = File.OpenRead(System.IO.Path.Combine(pasta, "plantas.dbf")))
                    dose.CarregarShape(shp, dbf);
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }
    }
}
