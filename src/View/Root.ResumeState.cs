/*
 * Declares Root's nested ResumeState, which pairs an array of parent values with the Root page it
 * belongs to; only its fields appear here.
 */
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout;
using Solribex.Presentation.View.Layout.XamarinForms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View {
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>,
        LifecycleStep<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>,
        IDisposable,
        PresenterHandle {

        private sealed partial class ResumeState {
            /// <summary>
            /// Typed as plain objects, so nothing here fixes what each entry holds.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// The page these values belong to.
            /// </summary>
            internal Root root;
        }
    }
}
