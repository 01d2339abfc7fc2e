using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso
{
    /// <summary>A warning pop-up: "Sim" finishes it with true; "Não", back and a tap on its background with false.</summary>
    public abstract class ModeloAviso<TIn> : ModeloApresentacao<TIn, bool>
    {
        protected ModeloAviso() => BtnConfirmar = new Command(async () => await Finish(true));

        public ICommand BtnConfirmar { get; }
    }
}
