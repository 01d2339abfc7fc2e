/*
 * The per-line menu pop-up. It takes a line number, keeps it in Linha, and offers three test
 * screens for that line plus a jump to the advanced pop-up. The test buttons pass Linha as input
 * when tapped. The advanced button first ends this pop-up with Finish, then shows the advanced one
 * on the context with the same line.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class LinhaIrrigacaoPopUpViewModel : ModeloPopUp<int>
    {
        private int linha;
        private EstadosDoBotao estadoBtnTesteDeCalibracao;
        private EstadosDoBotao estadoBtnTesteDeVolume;
        private EstadosDoBotao estadoBtnAvaliarCalibracao;
        private EstadosDoBotao estadoBtnConfiguracaoAvancada;

        /// <summary>The advanced pop-up is the one the main screen holds, so it opens where the main screen placed it.</summary>
        public LinhaIrrigacaoPopUpViewModel(PresenterBase<LinhaIrrigacaoAvancadaPopUpViewModel, int, Void> popUpAvancado)
        {
            BtnLinhaDeIrrigacaoAvancada = new Xamarin.Forms.Command(async () =>
            {
                // This pop-up is finished before the advanced one is shown. Linha keeps its value
                // afterwards, so it can still be passed below.
                await Finish(Void.Value);
                // The button stays pressed for as long as the advanced pop-up is awaited, and
                // returns to Normal when that await completes.
                EstadoBtnConfiguracaoAvancada = EstadosDoBotao.Pressionado;
                await Context.ShowAsync(popUpAvancado, Linha);
                EstadoBtnConfiguracaoAvancada = EstadosDoBotao.Normal;
            });
            // Like the advanced button, these read Linha at tap time, after OnStart has set it
            // from the input.
            BtnTesteDeCalibracaoLinha = ComandoDeTela<TesteDeCalibracaoLinhaViewModel, int, Void>(() => Linha, estado => EstadoBtnTesteDeCalibracao = estado);
            BtnTesteDeVolumeLinha = ComandoDeTela<TesteDeVolumeLinhaViewModel, int, Void>(() => Linha, estado => EstadoBtnTesteDeVolume = estado);
            BtnAvaliarCalibracaoLinha = ComandoDeTela<AvaliarCalibracaoLinhaViewModel, int, Void>(() => Linha, estado => EstadoBtnAvaliarCalibracao = estado);
        }

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        public EstadosDoBotao EstadoBtnTesteDeCalibracao { get => estadoBtnTesteDeCalibracao; set => SetProperty(ref estadoBtnTesteDeCalibracao, value); }

        public EstadosDoBotao EstadoBtnTesteDeVolume { get => estadoBtnTesteDeVolume; set => SetProperty(ref estadoBtnTesteDeVolume, value); }

        public EstadosDoBotao EstadoBtnAvaliarCalibracao { get => estadoBtnAvaliarCalibracao; set => SetProperty(ref estadoBtnAvaliarCalibracao, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoAvancada { get => estadoBtnConfiguracaoAvancada; set => SetProperty(ref estadoBtnConfiguracaoAvancada, value); }

        public ICommand BtnTesteDeCalibracaoLinha { get; }

        public ICommand BtnTesteDeVolumeLinha { get; }

        public ICommand BtnAvaliarCalibracaoLinha { get; }

        public ICommand BtnLinhaDeIrrigacaoAvancada { get; }

        protected override void OnStart() => Linha = Input;
    }
}
