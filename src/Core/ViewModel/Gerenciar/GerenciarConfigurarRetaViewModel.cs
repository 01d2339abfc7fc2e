/*
 * Chooses which AB-line file is configured. OnStart loads the repository's current choice into
 * Linha and refills the list. A tapped row replaces Linha with that row's file name, and only
 * confirm writes Linha back to ArquivoConfigurado before finishing.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar
{
    /// <summary>Lists the AB-line files; a tapped row is the chosen one, which confirm keeps and back drops.</summary>
    public class GerenciarConfigurarRetaViewModel : ModeloApresentacao<Void, Void>
    {
        private readonly RepositorioRetasAB repositorio;
        private string linha;

        public GerenciarConfigurarRetaViewModel(RepositorioRetasAB repositorio)
        {
            this.repositorio = repositorio;
            // The command parameter must be a RetaAB; a null parameter throws when its file name
            // is read.
            DataGridLinhaSelecionada = new Command<RetaAB>(reta => Linha = reta.NomeDaArquivoReta);
            BtnConfirmar = new Command(async () =>
            {
                // Writes whatever Linha holds, which is the choice loaded in OnStart when no row
                // was tapped.
                repositorio.ArquivoConfigurado = Linha;
                await Finish(Void.Value);
            });
        }

        public ObservableCollection<RetaAB> ListaDeRetas { get; } = new ObservableCollection<RetaAB>();

        /// <summary>The chosen file's name.</summary>
        public string Linha { get => linha; set => SetProperty(ref linha, value); }

        public ICommand DataGridLinhaSelecionada { get; }

        public ICommand BtnConfirmar { get; }

        protected override void OnStart()
        {
            Linha = repositorio.ArquivoConfigurado;
            // Cleared first, so a second start does not list every line twice.
            ListaDeRetas.Clear();
            foreach (var reta in repositorio.Listar())
                ListaDeRetas.Add(reta);
        }
    }
}
