/*
 * Part of the Root presenter: when the parent step sends new values, it compares the user, the
 * calculated-height flag and the points screen with what the presenter already holds. If any of
 * them differs, it calls UpdateMenuButtonState(false). The comparison runs later on the main
 * thread, not inside the call.
 */
using System;
using Solribex.BusinessObject.Measures;
using Solribex.Input.View;
using Solribex.Plot.Plants.Application.Repository;
using Solribex.Plot.Plants.Application.UseCase.SinglePrecision.Buscar;
using Solribex.Plot.Plants.View.Presenter;
using Solribex.Plot.View.UserInterface;
using Solribex.Plot.View.UserInterface.Input.Dialog;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Mathematics.View.Presenter;
using Solribex.Output.Application;
using Solribex.Plot.Application.Repository;
using Solribex.Plot.Plants.Application.Repository.Support;
using Solribex.Plot.Plants.View.Presenter.FourPoints;
using Solribex.Plot.Plants.Application.UseCase;
using Solribex.Plot.Plants.Application.UseCase.SinglePrecision.Grade;
using Solribex.Plot.View.Icon;
using Solribex.Drawing.View.Widget.ParametersInput;
using Solribex.Plot.Plants.Application.FourPoints.Buscar;

using Solribex.Drawing.View;
using Solribex.Drawing.Application;
using Solribex.Plot.Survey.View.Operation.SurveyPoints;

using Solribex.Sylarel.Capina.View;
using Solribex.Sylarel.DistribuidorUbiquiti;

using Solribex.Presentation.View.UseCase;
using Solribex.Input.Apresentacao;
using Solribex.Plot.View.Leica;
using Solribex.Drawing.View.Manager;
using Solribex.Mathematics.View.Converter.Station;
using Solribex.Sylarel.IrrigationResult;

using Solribex.Aplicacao.Login.Aplicacao.Login;

using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Mathematics.View.Presenter.Aplication.UseCase.Residue;
using static Solribex.BusinessObject.Spatial.Align;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View
{
    public partial class Root: PresenterBase<RootViewModel, (SessaoUsuario usuario, bool alturaPontoCalculado, SinglePrecisionScreenFactory screen), Void>, LifecycleStep<(SessaoUsuario usuario, bool alturaPontoCalculado, SinglePrecisionScreenFactory screen), Void>, IDisposable, Solribex.Presentation.View.PresenterHandle
    {
        /// <summary>
        /// Returns at once; the tuple is captured by the queued delegate, so all real work happens
        /// when the main thread runs it.
        /// </summary>
        public void Atualizar((SessaoUsuario usuario, bool alturaPontoCalculado, SinglePrecisionScreenFactory screen) parentValues)
        {
            
            // BeginInvoke only queues the delegate, so viewModel and telaPontos are read when it
            // runs, not when Atualizar is called.
            Dispatcher.BeginInvokeOnMainThread(delegate {
                var (usuario, alturaPontoCalculado, screen) = parentValues;
                // Any single difference is enough. User names are compared as strings, but the
                // screen is compared by reference: with the same name and flag, a new but
                // equivalent screen instance still calls UpdateMenuButtonState(false).
                if (alturaPontoCalculado != viewModel.AlturaPontoCalculado || usuario.Nome != viewModel.Usuario.Nome || !ReferenceEquals(telaPontos, screen)) 
                    UpdateMenuButtonState(false);
            });
            
        } 
    }
}
