/*
 * Checks the main screen: its starting tank, dose and line figures, and that they follow changes
 * to the device parameters. It also checks that each main button opens its popup beside the tapped
 * element and that the popup closes by background or back. The last test covers the converter that
 * turns the tank's litres into a level height.
 */
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation.Converter;
using Solribex.Aplicacao.Irrigacao.Irrigation.View;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.ComponenteIrrigacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp;
using Xamarin.Forms;
using Xunit;

namespace Irrigacao.Testes
{
    public class RootTestes
    {
        [Fact]
        public void IniciaNaTelaPrincipalComTanqueDoseELinhas()
        {
            var inicio = new Inicio();

            Assert.IsType<Root>(inicio.Pagina);
            // The tank starts at 250 litres shown as 25 %, so the full tank is 1000 litres. The
            // dose 2,00 L and the 30,00 match the line tests' dose of 2 L and radius of 30 cm, and
            // there are three line nodes.
            Assert.Contains("250,00 litros", inicio.Textos);
            Assert.Contains("25,00 %", inicio.Textos);
            Assert.Contains("30,00", inicio.Textos);
            Assert.Contains("2,00 L", inicio.Textos);
            Assert.Equal(3, Tela.Elementos(inicio.Pagina).OfType<NodoLinhasIrrigacao>().Count());
        }

        [Fact]
        public void TanqueSegueOsParametrosDoDispositivo()
        {
            var inicio = new Inicio();

            // Parameters change on the device directly, with no tap, and the screen must follow:
            // 500 litres show 50 %, and five line nodes appear.
            inicio.IrrigationViewModel.DispControlando.Parametros.CapacidadePresenteNoTanqueEmLitros = 500;
            inicio.IrrigationViewModel.DispControlando.Parametros.QuantidadeDeLinhas = 5;

            Assert.Contains("500,00 litros", inicio.Textos);
            Assert.Contains("50,00 %", inicio.Textos);
            Assert.Equal(5, Tela.Elementos(inicio.Pagina).OfType<NodoLinhasIrrigacao>().Count());
        }

        [Theory]
        [InlineData("Sistema", typeof(SistemaPopUp), "Configuração do aplicativo")]
        [InlineData("GPS", typeof(GpsPopUp), "Informações")]
        [InlineData("Tanque", typeof(TanquePopUp), "Encher")]
        [InlineData("Linha 3", typeof(LinhaIrrigacaoPopUp), "Configuração avançada")]
        public async System.Threading.Tasks.Task ToqueAbreOPopUpAoLadoEFundoOuVoltarFecha(string botao, System.Type popUp, string item)
        {
            var inicio = new Inicio();
            // The label carrying the text is not itself tappable, so the loop climbs parents until
            // it reaches a View with a gesture recognizer. Last picks the final match in element
            // order.
            Element alvo = Tela.Elementos(inicio.Pagina).Last(e => Tela.Texto(e) == botao);
            while (!(alvo is View view && view.GestureRecognizers.Count > 0))
                alvo = alvo.Parent;

            Tela.Tocar(alvo);

            Assert.IsType(popUp, inicio.Pagina);
            var pagina = (PopUpPosicionavel)inicio.Pagina;
            Assert.Contains(item, inicio.Textos);
            Tela.Dispor(pagina);
            var conteudo = pagina.Content.Bounds;
            // Adding X and Y up the parent chain gives the tapped element's position in page
            // coordinates.
            double x = 0, y = 0;
            for (var elemento = (VisualElement)alvo; elemento != null; elemento = elemento.Parent as VisualElement)
                (x, y) = (x + elemento.X, y + elemento.Y);
            // Whole on the screen, to the element's right or, at the screen's edge, its left, level with it unless moved up.
            Assert.True(conteudo.Width > 0 && new Rectangle(0, 0, pagina.Width, pagina.Height).Contains(conteudo));
            // The height must equal what the content requests at its width, so the popup is
            // neither clipped nor stretched.
            Assert.Equal(pagina.Content.Measure(conteudo.Width, double.PositiveInfinity).Request.Height, conteudo.Height, 3);
            Assert.Equal(x + ((VisualElement)alvo).Width < pagina.Width ? x + ((VisualElement)alvo).Width : x - conteudo.Width, conteudo.Left, 3);
            // For example, an element at y 700 on an 800 high page with a 200 high popup puts the
            // popup's top at 600.
            Assert.Equal(System.Math.Min(y, pagina.Height - conteudo.Height), conteudo.Top, 3);

            await pagina.SendBackgroundClick();
            Assert.IsType<Root>(inicio.Pagina);

            Tela.Tocar(alvo);
            // Back returns true, so the popup handled it by closing.
            Assert.True(inicio.Pagina.SendBackButtonPressed());
            Assert.IsType<Root>(inicio.Pagina);
        }

        [Fact]
        public void LinhaAbrePopUpEAvancadoComONumeroDaLinha()
        {
            var inicio = new Inicio();

            inicio.Tocar("Linha 2");
            Assert.IsType<LinhaIrrigacaoPopUp>(inicio.Pagina);
            Assert.Contains("Linha 2", inicio.Textos);

            inicio.Tocar("Configuração avançada");
            Assert.IsType<LinhaIrrigacaoAvancadaPopUp>(inicio.Pagina);
            Assert.Contains("L2 - Configuração avançada", inicio.Textos);
            // Only one popup remains, so the advanced popup replaces the line popup instead of
            // stacking on top of it.
            Assert.Single(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack);
        }

        [Theory]
        [InlineData(1000f, 250f, 400d, 100d)]
        [InlineData(1000f, 1500f, 400d, 400d)]
        [InlineData(1000f, -5f, 400d, 0d)]
        [InlineData(0f, 250f, 400d, 0d)]
        [InlineData(1000f, 250f, -1d, 0d)]
        public void AlturaDoNivelDoTanqueFicaNaMoldura(float capacidade, float presente, double altura, double esperado)
        {
            // Expected heights scale presente over capacidade onto altura and clamp to 0..altura.
            // 250 of 1000 on 400 gives 100, 1500 gives the full 400, and a negative amount, zero
            // capacity or negative height gives 0, as does an unset amount.
            var conversor = new ConversorMultiploQuantidadeAtualTanque();

            Assert.Equal(esperado, (double)conversor.Convert(new object[] { capacidade, presente, altura }, typeof(double), null, null), 3);
            Assert.Equal(0d, conversor.Convert(new object[] { capacidade, BindableProperty.UnsetValue, altura }, typeof(double), null, null));
        }
    }
}
