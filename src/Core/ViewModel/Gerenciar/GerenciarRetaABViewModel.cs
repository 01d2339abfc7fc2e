/*
 * Manages the repository's AB lines. OnStart refills the list, and a tapped row becomes
 * RetaSelecionada, which rename, delete and export act on; import adds rows from a file the user
 * picks. Import and export run the repository call through Task.Run, show the loading flag
 * meanwhile, and move their button from Pressionado to Normal or Erro. Confirm sets ArquivoEmUso
 * from the selection and finishes, while the info and configure buttons only open other screens.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar
{
    /// <summary>
    /// The AB lines of the repository: a tapped row is the selected line, which the buttons rename,
    /// delete or export; confirm makes it the line in use.
    /// </summary>
    public class GerenciarRetaABViewModel : ModeloApresentacao<Void, Void>
    {
        private readonly RepositorioRetasAB repositorio;
        private EstadosDoBotao estadoBtnImportarArquivo;
        private EstadosDoBotao estadoBtnExportarArquivo;

        public GerenciarRetaABViewModel(RepositorioRetasAB repositorio)
        {
            this.repositorio = repositorio;
            // RetaSelecionada raises no change notification, so a view is not told when the
            // selection changes.
            DataGridLinhaSelecionada = new Command<RetaAB>(reta => RetaSelecionada = reta);
            BtnConfirmar = new Command(async () =>
            {
                // With no row chosen, ArquivoEmUso is left as it was, but the screen still
                // finishes.
                if (RetaSelecionada != null)
                    repositorio.ArquivoEmUso = RetaSelecionada.NomeDaArquivoReta;
                await Finish(Void.Value);
            });
            BtnRenomear = new Command(async () => await RenomearAsync());
            BtnApagar = new Command(Apagar);
            // These two callbacks discard the reported state, so the info and configure buttons
            // never change look.
            BtnInformacao = new Command(async () => await AbrirTelaAsync<InformacaoDoGpsViewModel, Void, Void>(Void.Value, _ => { }));
            BtnConfigurar = new Command(async () => await AbrirTelaAsync<GerenciarConfigurarRetaViewModel, Void, Void>(Void.Value, _ => { }));
            BtnImportarArquivo = new Command(async () => await EscolherArquivoAsync());
            BtnExportarArquivo = new Command(async () => await ExportarArquivoAsync());
        }

        public ObservableCollection<RetaAB> ListaDeRetas { get; } = new ObservableCollection<RetaAB>();

        public RetaAB RetaSelecionada { get; private set; }

        public EstadosDoBotao EstadoBtnImportarArquivo { get => estadoBtnImportarArquivo; set => SetProperty(ref estadoBtnImportarArquivo, value); }

        public EstadosDoBotao EstadoBtnExportarArquivo { get => estadoBtnExportarArquivo; set => SetProperty(ref estadoBtnExportarArquivo, value); }

        public ICommand DataGridLinhaSelecionada { get; }

        public ICommand BtnConfirmar { get; }

        public ICommand BtnRenomear { get; }

        public ICommand BtnApagar { get; }

        public ICommand BtnInformacao { get; }

        public ICommand BtnConfigurar { get; }

        public ICommand BtnImportarArquivo { get; }

        public ICommand BtnExportarArquivo { get; }

        /// <summary>
        /// The import after the file picker: adds the lines of the file <paramref name="caminho"/>. The
        /// button ends Erro when the file cannot be read or holds no line.
        /// </summary>
        public async Task ImportarArquivoAsync(string caminho)
        {
            EstadoBtnImportarArquivo = EstadosDoBotao.Pressionado;
            ExibirCarregamento = true;
            try
            {
                // Task.Run keeps the reading off the calling thread; when called from the UI
                // thread, the await resumes there, so the rows are added on that thread.
                var retas = await Task.Run(() => repositorio.Importar(caminho));
                foreach (var reta in retas)
                    ListaDeRetas.Add(reta);
                // A file that yields three lines adds them and leaves the button Normal; one that
                // yields none adds nothing and marks it Erro.
                EstadoBtnImportarArquivo = retas.Count > 0 ? EstadosDoBotao.Normal : EstadosDoBotao.Erro;
            }
            catch (Exception)
            {
                EstadoBtnImportarArquivo = EstadosDoBotao.Erro;
            }
            finally
            {
                ExibirCarregamento = false;
            }
        }

        protected override void OnStart()
        {
            ListaDeRetas.Clear();
            foreach (var reta in repositorio.Listar())
                ListaDeRetas.Add(reta);
        }

        private async Task RenomearAsync()
        {
            // Copied to a local so the name prompt, which awaits the user, works on the row that
            // was selected when the button was pressed.
            var reta = RetaSelecionada;
            if (reta == null)
                return;
            var nome = await Context.CurrentPage.DisplayPromptAsync(ListaTextos.GerenciarRetaABRenomear, ListaTextos.GerenciarRetaABNovoNome,
                ListaTextos.GerenciarRetaABRenomear, ListaTextos.GerenciarRetaABCancelar, initialValue: reta.NomeDaReta);
            // A cancelled prompt gives null, and empty or blank names are refused too; in all of
            // these cases the line keeps its name.
            if (string.IsNullOrWhiteSpace(nome))
                return;
            // The RetaAB in the list is changed in place and then saved through the repository.
            reta.NomeDaReta = nome;
            repositorio.Salvar(reta);
        }

        private void Apagar()
        {
            if (RetaSelecionada == null)
                return;
            // The repository delete comes first, so if it throws, the row stays in the list and
            // stays selected.
            repositorio.Apagar(RetaSelecionada);
            ListaDeRetas.Remove(RetaSelecionada);
            RetaSelecionada = null;
        }

        private async Task EscolherArquivoAsync()
        {
            FileResult arquivo;
            try
            {
                // PickAsync gives null when the user cancels the picker, which leaves the import
                // button's state as it was.
                arquivo = await FilePicker.PickAsync();
            }
            catch (Exception)
            {
                // The device has no file picker.
                EstadoBtnImportarArquivo = EstadosDoBotao.Erro;
                return;
            }
            if (arquivo != null)
                await ImportarArquivoAsync(arquivo.FullPath);
        }

        private async Task ExportarArquivoAsync()
        {
            // Copied first, so the export uses the row selected when the button was pressed, even
            // if the selection changes meanwhile.
            var reta = RetaSelecionada;
            if (reta == null)
                return;
            EstadoBtnExportarArquivo = EstadosDoBotao.Pressionado;
            ExibirCarregamento = true;
            try
            {
                // Any exception from Exportar marks the button Erro, and the finally clears the
                // loading flag either way.
                await Task.Run(() => repositorio.Exportar(reta));
                EstadoBtnExportarArquivo = EstadosDoBotao.Normal;
            }
            catch (Exception)
            {
                EstadoBtnExportarArquivo = EstadosDoBotao.Erro;
            }
            finally
            {
                ExibirCarregamento = false;
            }
        }
    }
}
