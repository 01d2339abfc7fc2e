/*
 * Tests that walk the installation settings screens as a user does. Each test starts a new Inicio,
 * follows path strings with Seguir, and types into numeric entries with Digitar. They then check
 * the device parameters in two places: the controller's (Controlador.Parametros) and the view
 * model's copy (IrrigationViewModel.DispControlando.Parametros). Confirming must update both,
 * while going back must leave the view model's copy unchanged. Buttons are identified by their
 * background color: Pressionado while the screen they open is showing, and another color
 * afterward.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.View;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xunit;

namespace Irrigacao.Testes
{
    /// <summary>The installation settings, opened from the main screen as a user does.</summary>
    public class InstalacaoTestes
    {
        /// <summary>
        /// This is the background color a pressed button or chosen option is expected to show.
        /// </summary>
        private static readonly Color Pressionado = Color.FromHex("#F6A500");

        // The ways to each screen: a step is a text to tap, or ">label" for the button in the label's row.
        private const string Aplicativo = "Sistema|Configuração do aplicativo";
        private const string Dispositivo = "Sistema|Configuração do dispositivo";
        /// <summary>
        /// This path has three steps. The last one taps the button beside the "Linhas de irrigação"
        /// label on the application settings screen.
        /// </summary>
        private const string Linhas = Aplicativo + "|>Linhas de irrigação";

        [Theory]
        [InlineData(">Tela guia de navegação", typeof(ConfigurarGuiaDeNavegacao), "Cancelar")]
        [InlineData(">Comandos de irrigação", typeof(ConfigurarComandosDeIrrigacao), "Cancelar")]
        [InlineData(">Linhas de irrigação", typeof(ConfigurarLinhasDeIrrigacao), "Voltar")]
        [InlineData(">Tanque de irrigação", typeof(ConfigurarTanqueDeIrrigacao), "Confirmar")]
        public void InstalacaoAbreCadaTelaComOBotaoPressionadoEVolta(string passo, Type tela, string saida)
        {
            var inicio = new Inicio();
            Seguir(inicio, Aplicativo);
            Assert.IsType<ConfigurarInstalacao>(inicio.Pagina);
            // Substring(1) removes the leading '>' to get the label text.
            var botao = BotaoAoLado(inicio, passo.Substring(1));

            Tela.Tocar(botao);
            Assert.IsType(tela, inicio.Pagina);
            // The button must stay in the pressed color while its screen is showing.
            Assert.Equal(Pressionado, botao.BackgroundColor);

            // Each screen has its own way out: Cancelar, Voltar or Confirmar.
            inicio.Tocar(saida);
            Inicio.Esperar(() => inicio.Pagina is ConfigurarInstalacao);
            // Back on ConfigurarInstalacao, the button must no longer show the pressed color.
            Assert.NotEqual(Pressionado, botao.BackgroundColor);
        }

        [Theory]
        [InlineData("Cancelar")]
        [InlineData("Confirmar")]
        [InlineData(null)]
        public void InstalacaoVoltaATelaPrincipal(string saida)
        {
            var inicio = new Inicio();
            Seguir(inicio, Aplicativo);

            if (saida == null)
                Assert.True(inicio.Pagina.SendBackButtonPressed());
            else
                inicio.Tocar(saida);

            Inicio.Esperar(() => inicio.Pagina is Root);
        }

        /// <summary>
        /// The esperado value must have the property's own type, such as 80f for a float parameter,
        /// because Assert.Equal on two objects compares boxed values with Equals, and a boxed 80.0
        /// double is not equal to a boxed 80f.
        /// </summary>
        [Theory]
        [InlineData(Dispositivo, 1, "25,5", "DistanciaEntreAsValvulasEmCentimetros", 25.5)]
        [InlineData(Dispositivo + "|>Inércia das válvulas", 1, "80", "TempoParaFechamentoDaValvulaDoTanqueEmMilissegundos", 80f)]
        [InlineData(Linhas + "|>Distância entre linhas", 0, "1,5", "DistanciaEntreLinhas", 1.5)]
        [InlineData(Linhas + "|>Deslocamento da linha central", 0, "2", "DeslocamentoDaLinhaCentralEmMetros", 2.0)]
        [InlineData(Linhas + "|>Distância entre GPS e irrigação", 0, "3", "DistanciaEntreGpsEaIrrigacaoEmMetros", 3.0)]
        [InlineData("Tanque|Configurar", 1, "15", "NivelDeAlarmeEmPorcentagem", 15f)]
        public void ConfiguracaoConfirmaParaOControladorEVoltarDescarta(string caminho, int entrada, string valor, string parametro, object esperado)
        {
            var inicio = new Inicio();
            // GetProperty returns null for a name that does not exist, so a misspelled parametro
            // fails at the GetValue call below.
            var propriedade = typeof(ParametrosDoDispositivo).GetProperty(parametro);
            // The controller's value is read before any screen is opened, to be compared after
            // going back.
            var original = propriedade.GetValue(inicio.Controlador.Parametros);
            Seguir(inicio, caminho);
            var tela = inicio.Pagina;

            Digitar(inicio, entrada, valor);
            Assert.True(tela.SendBackButtonPressed());
            Inicio.Esperar(() => inicio.Pagina != tela);
            // After going back, the view model's copy must still hold the original value, because
            // back discards what was typed.
            Assert.Equal(original, propriedade.GetValue(inicio.IrrigationViewModel.DispControlando.Parametros));

            // Going back may land on Root or on the screen one level up. From Root the whole path
            // is followed again; otherwise only the last step is taken. For example,
            // "Tanque|Configurar" split gives a last step of "Configurar".
            Seguir(inicio, inicio.Pagina is Root ? caminho : caminho.Split('|').Last());
            tela = inicio.Pagina;
            Digitar(inicio, entrada, valor);
            inicio.Tocar("Confirmar");
            Inicio.Esperar(() => inicio.Pagina != tela);
            // Confirmar must write the typed value to the controller and to the view model's copy.
            Assert.Equal(esperado, propriedade.GetValue(inicio.Controlador.Parametros));
            Assert.Equal(esperado, propriedade.GetValue(inicio.IrrigationViewModel.DispControlando.Parametros));
        }

        [Fact]
        public void ComandosEscolheLinhasEValvulasDasListas()
        {
            var inicio = new Inicio();
            Seguir(inicio, Dispositivo);

            // Each list shows its current value. The test taps 3 to open the first list and 5 to
            // pick a value, then 10 and 12 the same way. It expects QuantidadeDeLinhas 5 and
            // QuantidadeDeValvulasPorLinhas 12 after Confirmar.
            Seguir(inicio, "3|5|10|12|Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            Assert.Equal(5, inicio.Controlador.Parametros.QuantidadeDeLinhas);
            Assert.Equal(12, inicio.Controlador.Parametros.QuantidadeDeValvulasPorLinhas);
            Assert.Contains("Linha 5", inicio.Textos);
        }

        [Fact]
        public void InerciaGuardaSoOsSeusTemposEMantemAsEdicoesDosComandos()
        {
            var inicio = new Inicio();
            Seguir(inicio, Dispositivo);
            // Entry 0 on the Comandos screen must be NomeDoProduto, which is checked after the
            // last Confirmar.
            Digitar(inicio, 0, "Soja");
            var comandos = inicio.Pagina;

            Seguir(inicio, ">Inércia das válvulas");
            Digitar(inicio, 0, "120");
            inicio.Tocar("Confirmar");

            // Confirmar on Inércia must return to the same Comandos page instance, not to a new
            // one.
            Inicio.Esperar(() => inicio.Pagina == comandos);
            Assert.Equal(120f, inicio.Controlador.Parametros.TempoParaAberturaDaValvulaDoTanqueEmMilissegundos);
            // Confirmar on Inércia saves only its own times: the product name typed on Comandos is
            // not saved yet, but it stays on the screen until Comandos is confirmed.
            Assert.Equal("", inicio.Controlador.Parametros.NomeDoProduto);
            Assert.Contains("Soja", inicio.Textos);
            inicio.Tocar("Confirmar");
            Inicio.Esperar(() => inicio.Pagina is Root);
            Assert.Equal("Soja", inicio.Controlador.Parametros.NomeDoProduto);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public async System.Threading.Tasks.Task InformacaoDaInerciaAbreOAvisoQueFechaComVoltarOuFundo(int botao, bool fundo)
        {
            var inicio = new Inicio();
            Seguir(inicio, Dispositivo + "|>Inércia das válvulas");
            var inercia = inicio.Pagina;

            // Both values of botao, passed with the icon name to Inicio.Tocar, must open the same
            // pop-up.
            inicio.Tocar("icone_informacao.png", botao);
            Assert.IsType<AvisoInerciaDaValvulaPopUp>(inicio.Pagina);
            Assert.Contains("Informação", inicio.Textos);

            // The pop-up must close either on a click on its background or on the back button, and
            // in both cases return to the same Inércia page.
            if (fundo)
                await ((PopupPage)inicio.Pagina).SendBackgroundClick();
            else
                Assert.True(inicio.Pagina.SendBackButtonPressed());
            Inicio.Esperar(() => inicio.Pagina == inercia);
        }

        /// <summary>
        /// Distances are shown as an absolute value together with a direction. In the first row, 0
        /// plus "Para trás" plus 2,5 gives -2.5. In the second, -1.5 shows as 1.5 and "Para frente"
        /// alone gives 1.5. In the last row no direction is tapped, so the rear direction of -2 is
        /// kept and typing 4 gives -4.
        /// </summary>
        [Theory]
        [InlineData("|>Deslocamento da linha central", "DeslocamentoDaLinhaCentralEmMetros", 0.0, "Para trás", "2,5", -2.5, "linha_central_traseiro.png")]
        [InlineData("|>Deslocamento da linha central", "DeslocamentoDaLinhaCentralEmMetros", -1.5, "Para frente", null, 1.5, "linha_central_dianteiro.png")]
        [InlineData("|>Distância entre GPS e irrigação", "DistanciaEntreGpsEaIrrigacaoEmMetros", 0.0, "Para trás", "3", -3.0, "gps_traseiro.png")]
        [InlineData("|>Distância entre GPS e irrigação", "DistanciaEntreGpsEaIrrigacaoEmMetros", -2.0, null, "4", -4.0, "gps_traseiro.png")]
        public void DistanciaTemOSinalDaPosicao(string passo, string parametro, double inicial, string botao, string digitado, double esperado, string imagem)
        {
            var inicio = new Inicio();
            var propriedade = typeof(ParametrosDoDispositivo).GetProperty(parametro);
            // The starting value is set on the view model's copy before the screen opens, so the
            // screen starts from it.
            propriedade.SetValue(inicio.IrrigationViewModel.DispControlando.Parametros, inicial);
            Seguir(inicio, Linhas + passo);
            // The entry must show the absolute value of the starting distance, for example 1.5 for
            // -1.5.
            Assert.Equal(Math.Abs(inicial), ((Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double.DoubleStructEntry)inicio.Entradas[0]).Number);

            if (botao != null)
                inicio.Tocar(botao);
            if (digitado != null)
                Digitar(inicio, 0, digitado);

            // The text of the expected direction sits inside a Frame, and that Frame's background
            // must show the pressed color.
            var escolhido = Tela.Elementos(inicio.Pagina).First(e => Tela.Texto(e) == (esperado < 0 ? "Para trás" : "Para frente")).Parent;
            Assert.Equal(Pressionado, ((Frame)escolhido).BackgroundColor);
            // The first ImageSolribex must show the picture for the chosen direction, such as the
            // rear one for a negative value.
            Assert.EndsWith(imagem, Tela.Elementos(inicio.Pagina).OfType<ImageSolribex>().First().Source);
            inicio.Tocar("Confirmar");
            Inicio.Esperar(() => inicio.Pagina is ConfigurarLinhasDeIrrigacao);
            // The comparison uses 6 decimal places because the stored value goes through double
            // arithmetic.
            Assert.Equal(esperado, (double)propriedade.GetValue(inicio.Controlador.Parametros), 6);
        }

        [Fact]
        public void LarguraDeTrabalhoSegueLinhasVezesDistancia()
        {
            var inicio = new Inicio();
            Seguir(inicio, Linhas + "|>Distância entre linhas");
            // The test expects the working width to start from the default number of lines, 3.
            Assert.Contains("3", inicio.Textos);

            Digitar(inicio, 0, "0,7");

            // Following the test's name, 3 lines times 0,7 gives 2,10, shown with two decimals and
            // a comma.
            Assert.Contains("2,10", inicio.Textos);
        }

        [Fact]
        public void TanqueDaTelaPrincipalSegueANovaCapacidade()
        {
            var inicio = new Inicio();
            Seguir(inicio, "Tanque|Configurar");

            Digitar(inicio, 0, "2000");
            inicio.Tocar("Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            // The main page must show its tank percentage computed from the new capacity.
            Assert.Contains("12,50 %", inicio.Textos);
        }

        private static void Seguir(Inicio inicio, string caminho)
        {
            // A step that starts with '>' taps the button beside the label, while any other step
            // taps the element showing that text.
            foreach (var passo in caminho.Split('|'))
                if (passo.StartsWith(">"))
                    Tela.Tocar(BotaoAoLado(inicio, passo.Substring(1)));
                else
                    inicio.Tocar(passo);
        }

        /// <summary>The button in the same row as the label that shows <paramref name="rotulo"/>.</summary>
        private static View BotaoAoLado(Inicio inicio, string rotulo)
        {
            // The first element showing exactly rotulo is taken, and its Parent is treated as the
            // row.
            var linha = Tela.Elementos(inicio.Pagina).First(e => Tela.Texto(e) == rotulo).Parent;
            // The button is taken to be the first View in the row that has a gesture recognizer,
            // so an earlier element in the row with a recognizer would be picked instead.
            return Tela.Elementos(linha).OfType<View>().First(v => v.GestureRecognizers.Any());
        }

        /// <summary>
        /// Setting Text raises TextChanged, which in the numeric entries reads the text into the
        /// bound Number. For example, "25,5" reads as 25.5 because Ler turns the comma into a
        /// point.
        /// </summary>
        private static void Digitar(Inicio inicio, int entrada, string valor) => inicio.Entradas[entrada].Text = valor;
    }
}
