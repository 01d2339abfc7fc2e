/*
 * Root is the page that shows RootViewModel: it makes the view model its binding context, and its
 * presenter and lifecycle calls pass straight through to that view model. Its tap handlers anchor
 * the view model's menu pop-ups to the tapped element, so each pop-up opens beside what was
 * tapped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Converter;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Mathematics.Model;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>,
        LifecycleStep<(Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>,
        IDisposable,
        PresenterHandle
    {
        public Root(RootViewModel rootViewModel)
        {
            // Set before InitializeComponent, so the bindings the XAML creates find the view model
            // at once.
            BindingContext = ModeloApresentacao = rootViewModel;

            InitializeComponent();
        }

        public RootViewModel ModeloApresentacao { get; }

        public void Dispose()
        {

        }

        /// <summary>
        /// The page has no run logic of its own; the returned task completes when the view model's
        /// run does.
        /// </summary>
        public Task<Void> RunAsync((Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, SinglePrecisionScreenFactory) input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        /// <summary>
        /// Both line pop-ups are anchored to the same tapped element. Each pop-up must be a
        /// PopUpPosicionavel and the sender a VisualElement.
        /// </summary>
        private void TapLinhaDeIrrigacao(object sender, EventArgs e)
        {
            (ModeloApresentacao.LinhaIrrigacao as PopUpPosicionavel).AtualizarPosicao((VisualElement)sender);
            (ModeloApresentacao.LinhaIrrigacaoAvancadaPopUp as PopUpPosicionavel).AtualizarPosicao((VisualElement)sender);
        }
        /// <summary>
        /// Same anchoring as the line pop-ups, for the system pop-up alone.
        /// </summary>
        private void TapSistemaPopUp(object sender, EventArgs e)
        {
            (ModeloApresentacao.SistemaPopUp as PopUpPosicionavel).AtualizarPosicao((VisualElement)sender);
        }
        private void TapConfiguracaoGpsPopUp(object sender, EventArgs e)
        {
            (ModeloApresentacao.GpsPopUp as PopUpPosicionavel).AtualizarPosicao((VisualElement)sender);
        }
        private void TapTanquePopUp(object sender, EventArgs e)
        {
            (ModeloApresentacao.TanquePopUp as PopUpPosicionavel).AtualizarPosicao((VisualElement)sender);
        }
    }
}
