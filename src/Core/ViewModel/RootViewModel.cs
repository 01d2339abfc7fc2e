/*
 * The main screen's view model, built once. It wraps the shared IrrigationViewModel in tank and
 * irrigation nodes and keeps one line node per configured line. It also creates every menu pop-up
 * up front through the presentation context. Linhas is rebuilt through a PropertyChanged
 * subscription whenever the device parameter QuantidadeDeLinhas changes. Buttons open pop-ups
 * through ComandoDePopUp, which marks the button pressed, awaits the pop-up, then marks it normal
 * again. The pop-ups are held as plain objects and cast back to their lifecycle type when shown.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel
{
    /// <summary>The main screen: the tank, the plant dose, the lines, and the menu pop-ups, created once.</summary>
    public class RootViewModel : ModeloApresentacao<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
    {
        /// <summary>
        /// Kept for ComandoDePopUp, which shows pop-ups on it after construction.
        /// </summary>
        private readonly PresentationExecutionContext contexto;
        private EstadosDoBotao estadoBtnSistema;
        private EstadosDoBotao estadoBtnConfiguracaoGps;
        private EstadosDoBotao estadoBtnTanque;
        private EstadosDoBotao estadoBtnGerenciarRetaAB;

        public RootViewModel(IrrigationViewModel irrigationViewModel, PresentationExecutionContext contexto, ResultadosDosTestes resultadosDosTestes)
        {
            this.contexto = contexto;
            IrrigationViewModel = irrigationViewModel;
            NodoTanqueIrrigacao = new NodoTanqueIrrigacaoViewModel(irrigationViewModel);
            NodoIrrigacao = new NodoIrrigacaoViewModel(irrigationViewModel);
            resultadosDosTestes.Acompanhar(NodoIrrigacao);
            irrigationViewModel.DispControlando.Parametros.PropertyChanged += AoMudarParametro;
            // Fills Linhas once now; after this, only the handler subscribed above refills it.
            AtualizarLinhas();

            var popUpAvancado = contexto.CreatePage<LinhaIrrigacaoAvancadaPopUpViewModel>();
            // Registered before the line pop-up is created, because LinhaIrrigacaoPopUpViewModel's
            // constructor takes a presenter of exactly this type.
            contexto.Register((PresenterBase<LinhaIrrigacaoAvancadaPopUpViewModel, int, Void>)popUpAvancado);
            LinhaIrrigacaoAvancadaPopUp = popUpAvancado;
            LinhaIrrigacao = contexto.CreatePage<LinhaIrrigacaoPopUpViewModel>();
            SistemaPopUp = contexto.CreatePage<SistemaPopUpViewModel>();
            GpsPopUp = contexto.CreatePage<GpsPopUpViewModel>();
            TanquePopUp = contexto.CreatePage<TanquePopUpViewModel>();

            BtnSistema = ComandoDePopUp<Void>(SistemaPopUp, _ => Void.Value, estado => EstadoBtnSistema = estado);
            BtnConfiguracaoGps = ComandoDePopUp<Void>(GpsPopUp, _ => Void.Value, estado => EstadoBtnConfiguracaoGps = estado);
            BtnTanque = ComandoDePopUp<Void>(TanquePopUp, _ => Void.Value, estado => EstadoBtnTanque = estado);
            BtnLinhaDeIrrigacao = ComandoDePopUp(LinhaIrrigacao, numero => int.Parse((string)numero), _ => { });
            BtnGerenciarRetaAB = new Command(async () => await AbrirTelaAsync<GerenciarRetaABViewModel, Void, Void>(Void.Value, estado => EstadoBtnGerenciarRetaAB = estado));
        }

        public IrrigationViewModel IrrigationViewModel { get; }

        public NodoTanqueIrrigacaoViewModel NodoTanqueIrrigacao { get; }

        public NodoIrrigacaoViewModel NodoIrrigacao { get; }

        public ObservableCollection<NodoLinhasIrrigacaoViewModel> Linhas { get; } = new ObservableCollection<NodoLinhasIrrigacaoViewModel>();

        public object LinhaIrrigacao { get; }

        public object LinhaIrrigacaoAvancadaPopUp { get; }

        public object SistemaPopUp { get; }

        public object GpsPopUp { get; }

        public object TanquePopUp { get; }

        public EstadosDoBotao EstadoBtnSistema { get => estadoBtnSistema; set => SetProperty(ref estadoBtnSistema, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoGps { get => estadoBtnConfiguracaoGps; set => SetProperty(ref estadoBtnConfiguracaoGps, value); }

        public EstadosDoBotao EstadoBtnTanque { get => estadoBtnTanque; set => SetProperty(ref estadoBtnTanque, value); }

        public EstadosDoBotao EstadoBtnGerenciarRetaAB { get => estadoBtnGerenciarRetaAB; set => SetProperty(ref estadoBtnGerenciarRetaAB, value); }

        public ICommand BtnSistema { get; }

        public ICommand BtnConfiguracaoGps { get; }

        public ICommand BtnTanque { get; }

        public ICommand BtnGerenciarRetaAB { get; }

        /// <summary>Takes the tapped line's number.</summary>
        public ICommand BtnLinhaDeIrrigacao { get; }

        /// <summary>
        /// Marks the button Pressionado, awaits the pop-up shown with entrada(parametro) as input,
        /// then marks it Normal. The pop-up must be a LifecycleStep&lt;TEntrada, Void&gt;, or the
        /// cast throws InvalidCastException on tap.
        /// </summary>
        private ICommand ComandoDePopUp<TEntrada>(object popUp, System.Func<object, TEntrada> entrada, System.Action<EstadosDoBotao> mudarEstado)
            => new Command(async parametro =>
            {
                mudarEstado(EstadosDoBotao.Pressionado);
                await contexto.ShowAsync((LifecycleStep<TEntrada, Void>)popUp, entrada(parametro));
                mudarEstado(EstadosDoBotao.Normal);
            });

        private void AoMudarParametro(object sender, PropertyChangedEventArgs e)
        {
            // Other parameter changes are ignored; only a change in the line count rebuilds the
            // list.
            if (e.PropertyName == nameof(ParametrosDoDispositivo.QuantidadeDeLinhas))
                AtualizarLinhas();
        }

        private void AtualizarLinhas()
        {
            Linhas.Clear();
            foreach (var linha in Enumerable.Range(1, IrrigationViewModel.DispControlando.Parametros.QuantidadeDeLinhas))
                Linhas.Add(new NodoLinhasIrrigacaoViewModel(linha));
        }
    }
}
