/*
 * Runs the line tests from start to end: the calibration test, the two-stage volume test, their
 * confirmation warnings, and the evaluation grid built from their results. Each test opens a line
 * popup from the main screen, starts a test and answers its warning. It then checks which valves
 * Controlador reports open while the test runs, and that none are open once the test ends or
 * stops. Helpers tap through the line menus, run a test to its end by waiting for its button text
 * to return, and read the entry, progress bar and grid rows off the current page.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation.View;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp.Aviso;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Xamarin.Forms;
using Xunit;

namespace Irrigacao.Testes
{
    /// <summary>The line tests (calibration, volume in two steps), their warnings and the evaluation.</summary>
    public class TestesDeLinhaTestes
    {
        [Fact]
        public void CalibracaoAbreAsValvulasDaLinhaEOVolumeColetadoDaADoseReal()
        {
            var inicio = new Inicio();
            // The 5 km/h speed is what turns the measured flow into the 0,43 L checked below.
            inicio.IrrigationViewModel.DispControlando.Parametros.VelocidadeMaxima = 5;
            AbrirDaLinha(inicio, 2, "Teste de calibração");
            Assert.IsType<TesteDeCalibracaoLinha>(inicio.Pagina);
            Assert.Contains("Teste de calibração - Linha 2", inicio.Textos);

            inicio.Tocar("Calibrar");
            Assert.IsType<AvisoTesteCalibracaoPopUp>(inicio.Pagina);
            inicio.Tocar("Sim");

            Assert.IsType<TesteDeCalibracaoLinha>(inicio.Pagina);
            Assert.Contains("Parar", inicio.Textos);
            Assert.Equal(2, inicio.Controlador.ValvulasAbertas?.Linha);
            Assert.Equal(Enumerable.Range(1, 10), inicio.Controlador.ValvulasAbertas?.Valvulas);
            Assert.False(Entrada(inicio).IsEnabled);
            Assert.False(Tela.Elementos(inicio.Pagina).OfType<Cabecalho>().Single().IsEnabled);
            // The Calibrar text returns when the run ends; by then the bar is full and no valve is
            // open.
            Inicio.Esperar(() => inicio.Textos.Contains("Calibrar"));
            Assert.Equal("100 %", Barra(inicio).Legenda);
            Assert.Null(inicio.Controlador.ValvulasAbertas);

            // 3 L from 10 valves in 0.3 s: 1 L/s a valve; at 5 km/h the 60 cm strip passes in 0.43 s.
            Entrada(inicio).Text = "3";
            inicio.Tocar("Cancelar");
            Assert.IsType<Root>(inicio.Pagina);
            Assert.Contains("0,43 L", inicio.Textos);
            Assert.Equal(2, inicio.Textos.Count(t => t == "30,00"));
        }

        [Fact]
        public void VolumeEscolheAPrimeiraEAVizinhaETestaAsDuas()
        {
            var inicio = new Inicio();
            AbrirDaLinha(inicio, 3, "Teste de volume");
            Assert.IsType<TesteDeVolumeLinha>(inicio.Pagina);
            Assert.Contains("Teste de volume - Linha 3", inicio.Textos);

            // On the first stage the valve buttons show their numbers, so "4" taps valve 4.
            inicio.Tocar("4");
            Assert.IsType<AvisoTesteVolumeEtapaSelecaoPopUp>(inicio.Pagina);
            Assert.Contains("Você selecionou a válvula 4.", inicio.Textos);
            inicio.Tocar("Sim");

            Assert.IsType<TesteDeVolumeLinhaEtapa2>(inicio.Pagina);
            // The second stage lists only the chosen valve and its two neighbours, and Testar
            // stays hidden until a neighbour is chosen.
            Assert.Equal(new[] { "3", "4", "5" }, inicio.Textos.Where(t => int.TryParse(t, out _)));
            Assert.DoesNotContain("Testar", inicio.Textos);
            inicio.Tocar("5");
            inicio.Tocar("Testar");
            Assert.IsType<AvisoTesteVolumePopUp>(inicio.Pagina);
            inicio.Tocar("Sim");

            Assert.Contains("Parar", inicio.Textos);
            Assert.Equal(3, inicio.Controlador.ValvulasAbertas?.Linha);
            // A volume test opens only the chosen pair, 4 and 5, not the whole line.
            Assert.Equal(new[] { 4, 5 }, inicio.Controlador.ValvulasAbertas?.Valvulas);
            Inicio.Esperar(() => inicio.Textos.Contains("Testar"));
            Assert.Null(inicio.Controlador.ValvulasAbertas);

            // Voltar from the second stage goes back to valve selection.
            inicio.Tocar("Voltar");
            Assert.IsType<TesteDeVolumeLinha>(inicio.Pagina);
        }

        [Theory]
        [InlineData(1, "2")]
        [InlineData(10, "9")]
        public void PrimeiraEUltimaValvulaTemUmaSoVizinha(int valvula, string vizinha)
        {
            var inicio = new Inicio();
            AbrirDaLinha(inicio, 1, "Teste de volume");
            inicio.Tocar(valvula.ToString());
            inicio.Tocar("Sim");

            // Both sides are sorted numerically, so the order of the labels on screen does not
            // matter. Valve 1 has only valve 2 beside it, and valve 10 has only valve 9.
            Assert.Equal(new[] { valvula.ToString(), vizinha }.OrderBy(int.Parse), inicio.Textos.Where(t => int.TryParse(t, out _)).OrderBy(int.Parse));
        }

        [Theory]
        [InlineData("Teste de calibração", "Parar")]
        [InlineData("Teste de calibração", "voltar")]
        [InlineData("Teste de volume", "Parar")]
        public void TesteParadoNoMeioFechaAsValvulasENaoCalibra(string teste, string parar)
        {
            var inicio = new Inicio();
            // Ten seconds keeps the run going long enough to stop it partway through.
            inicio.IrrigationViewModel.DispControlando.Parametros.TempoNoTesteDeCalibracaoPorSegundos = 10;
            AbrirDaLinha(inicio, 1, teste);
            if (teste == "Teste de volume")
            {
                inicio.Tocar("1");
                inicio.Tocar("Sim");
                inicio.Tocar("2");
            }
            var pagina = inicio.Pagina;
            inicio.Tocar(teste == "Teste de volume" ? "Testar" : "Calibrar");
            inicio.Tocar("Sim");
            // Stopping only after the bar has moved shows that the stop interrupts a running test.
            Inicio.Esperar(() => Barra(inicio).ValorAtual > 0);

            if (parar == "voltar")
                pagina.SendBackButtonPressed();
            else
                inicio.Tocar(parar);

            Inicio.Esperar(() => inicio.Controlador.ValvulasAbertas == null);
            // The bar on the page that ran the test stayed under 100, so the test did not finish.
            Assert.True(Barra(pagina).ValorAtual < 100);
            if (parar == "voltar")
                Assert.IsType<Root>(inicio.Pagina);
            else
                Assert.DoesNotContain("Parar", inicio.Textos);
            if (teste == "Teste de calibração" && parar == "Parar")
            {
                Entrada(inicio).Text = "3";
                inicio.Tocar("Cancelar");
                // A stopped calibration gives no result: the two figures it would set show "-"
                // instead.
                Assert.Equal(2, inicio.Textos.Count(t => t == "-"));
            }
        }

        [Theory]
        [InlineData("Calibrar", "Não")]
        [InlineData("Calibrar", "voltar")]
        [InlineData("Calibrar", "fundo")]
        [InlineData("Válvula", "Não")]
        [InlineData("Válvula", "voltar")]
        [InlineData("Válvula", "fundo")]
        [InlineData("Testar", "Não")]
        [InlineData("Testar", "voltar")]
        [InlineData("Testar", "fundo")]
        public async Task AvisoRespondidoNaoNaoTesta(string botao, string resposta)
        {
            var inicio = new Inicio();
            AbrirDaLinha(inicio, 1, botao == "Calibrar" ? "Teste de calibração" : "Teste de volume");
            // Testar only appears once a valve and a neighbour are chosen, so 5 and then 6 are
            // picked first.
            if (botao == "Testar")
            {
                inicio.Tocar("5");
                inicio.Tocar("Sim");
                inicio.Tocar("6");
            }
            var pagina = inicio.Pagina;
            // For Válvula, the warning comes from tapping valve 5 on the selection stage.
            inicio.Tocar(botao == "Válvula" ? "5" : botao);
            Assert.IsAssignableFrom<PopupPage>(inicio.Pagina);

            if (resposta == "voltar")
                Assert.True(inicio.Pagina.SendBackButtonPressed());
            else if (resposta == "fundo")
                await ((PopupPage)inicio.Pagina).SendBackgroundClick();
            else
                inicio.Tocar(resposta);

            // Any refusal leaves the same page in place with no valve open, and, for Calibrar and
            // Testar, with the start button still shown.
            Assert.Same(pagina, inicio.Pagina);
            Assert.Null(inicio.Controlador.ValvulasAbertas);
            if (botao != "Válvula")
                Assert.Contains(botao, inicio.Textos);
        }

        [Fact]
        public void AvaliacaoMostraPorVelocidadeOQueOsTestesDaLinhaDeram()
        {
            var inicio = new Inicio();
            inicio.IrrigationViewModel.DispControlando.Parametros.VelocidadeMaxima = 5.5f;
            AbrirDaLinha(inicio, 2, "Avaliar calibração");
            Assert.IsType<AvaliarCalibracaoLinha>(inicio.Pagina);
            Assert.Contains("Avaliar calibração - Linha 2", inicio.Textos);
            Assert.Empty(Linhas(inicio));

            // Calibrated from here: 3 L from 10 valves in 0.3 s, 1 L/s a valve; dose 2 L, radius 30 cm.
            inicio.Tocar("Teste de calibração");
            Assert.IsType<TesteDeCalibracaoLinha>(inicio.Pagina);
            Assert.Contains("Teste de calibração - Linha 2", inicio.Textos);
            Testar(inicio, "Calibrar");
            Entrada(inicio).Text = "3";
            inicio.Tocar("Cancelar");

            var linhas = Linhas(inicio);
            Assert.Equal(11, linhas.Length);
            // Each row fits 1 L/s per valve. At 1 km/h (0.278 m/s) the 2 L dose takes 2 s over
            // 55.6 cm, and half of that is the 27,78 radius. From 2 km/h the radius reaches the 30
            // cm cap, so the 60 cm strip passes in 1.08 s and gets 1,08 L; at 5,50 km/h it passes
            // in 0.39 s.
            Assert.Equal(new[] { "1,00", "-", "27,78", "2,00 L" }, linhas[0].Textos);
            Assert.Equal(new[] { "2,00", "-", "30,00", "1,08 L" }, linhas[1].Textos);
            Assert.Equal(new[] { "5,50", "-", "30,00", "0,39 L" }, linhas[5].Textos);
            // Only the row at the device's maximum speed of 5,50 gets the first colour; every
            // other row gets the second.
            Assert.Equal(new[] { Color.FromHex("#A6CE38") }, linhas.Where(l => l.Textos[0] == "5,50").Select(l => l.Cor));
            Assert.All(linhas.Where(l => l.Textos[0] != "5,50"), l => Assert.Equal(Color.FromHex("#FFD684"), l.Cor));

            // A volume test lets the line use two valves where one no longer gives the dose.
            inicio.Tocar("Voltar");
            AbrirDaLinha(inicio, 2, "Teste de volume");
            inicio.Tocar("1");
            inicio.Tocar("Sim");
            inicio.Tocar("2");
            Testar(inicio, "Testar");
            inicio.Tocar("Voltar");
            inicio.Tocar("Voltar");
            AbrirDaLinha(inicio, 2, "Avaliar calibração");

            linhas = Linhas(inicio);
            // The second column now fills: two valves at 2 L/s give 2 L in 1 s, covering 27,8 cm
            // at 1 km/h, half of which is 13,89. At 5,50 km/h the cap holds, and 0.39 s gives 0,79
            // L.
            Assert.Equal(new[] { "1,00", "13,89", "27,78", "2,00 L" }, linhas[0].Textos);
            Assert.Equal(new[] { "2,00", "27,78", "30,00", "2,00 L" }, linhas[1].Textos);
            Assert.Equal(new[] { "5,50", "30,00", "30,00", "0,79 L" }, linhas[5].Textos);
            // The main page below the evaluation shows the new 0,79 L dose as well.
            Assert.Contains("0,79 L", Tela.Textos(inicio.App.Contexto.Navigation.RootPage));
        }

        private static void AbrirDaLinha(Inicio inicio, int linha, string botao)
        {
            inicio.Tocar($"Linha {linha}");
            inicio.Tocar(botao);
        }

        /// <summary>Starts the test with the button of <paramref name="botao"/>, answers yes and waits for its end.</summary>
        private static void Testar(Inicio inicio, string botao)
        {
            inicio.Tocar(botao);
            inicio.Tocar("Sim");
            // The test's button text returns only when the run ends, because Parar is shown in its
            // place while the test runs.
            Inicio.Esperar(() => inicio.Textos.Contains(botao));
        }

        /// <summary>
        /// Single throws unless the page has exactly one entry.
        /// </summary>
        private static Entry Entrada(Inicio inicio) => Tela.Elementos(inicio.Pagina).OfType<Entry>().Single();

        private static BarraProgresso Barra(Inicio inicio) => Barra(inicio.Pagina);

        private static BarraProgresso Barra(Page pagina) => Tela.Elementos(pagina).OfType<BarraProgresso>().Single();

        /// <summary>The data grid's rows below its header: their cells' texts and the first cell's colour.</summary>
        private static (string[] Textos, Color Cor)[] Linhas(Inicio inicio)
            => Tela.Elementos(inicio.Pagina).OfType<DataGrid>().Single().Content is Frame moldura && moldura.Content is Grid grade
                ? grade.Children.OfType<Label>().Where(c => Grid.GetRow(c) > 0).GroupBy(Grid.GetRow)
                    .Select(l => (l.OrderBy(Grid.GetColumn).Select(c => c.Text).ToArray(), l.First().BackgroundColor)).ToArray()
                : null;
    }
}
