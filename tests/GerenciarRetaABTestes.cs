/*
 * Tests that drive the irrigation app through Inicio, tapping shown texts and waiting for pages,
 * then check the screen texts, the GerenciarRetaAB view model and the RetasAB repository.
 * IniciarComRetas saves two lines into a new folder before Inicio is started on it, so the seeded
 * lines are already there when the app starts. AbrirGerenciar taps into the management screen and
 * returns its view model, which the import theory calls directly. Repositorio reads the repository
 * through the app's own Contexto, so file and list checks see what the running app saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.View;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Gerenciar;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Informacao;
using Xunit;

namespace Irrigacao.Testes
{
    public class GerenciarRetaABTestes
    {
        [Theory]
        [InlineData("GPS")]
        [InlineData("Sistema")]
        public void InformacoesDoPopUpAbreAInformacaoDoGpsEVoltarRetorna(string botao)
        {
            // This test needs no seeded lines, so it starts with the parameterless Inicio.
            var inicio = new Inicio();

            // Both the GPS and the Sistema buttons must offer an Informações entry that reaches
            // the same InformacaoDoGps page.
            inicio.Tocar(botao);
            inicio.Tocar("Informações");

            // Like every page change in these tests, this one is checked through Inicio.Esperar
            // instead of right after the tap.
            Inicio.Esperar(() => inicio.Pagina is InformacaoDoGps);
            Assert.Contains("Informações do GPS", inicio.Textos);
            Assert.Contains("09/01/2021", inicio.Textos);
            Assert.Contains("178º", inicio.Textos);
            inicio.Tocar("Voltar");
            // Voltar must go back to the main page, Root.
            Inicio.Esperar(() => inicio.Pagina is Root);
        }

        [Fact]
        public void TelaPrincipalAbreAsRetasEConfirmarPoeASelecionadaEmUso()
        {
            var inicio = IniciarComRetas();

            AbrirGerenciar(inicio);
            Assert.Contains("Talhão norte", inicio.Textos);
            Assert.Contains("Talhão sul", inicio.Textos);
            // Tapping a name selects that line; Confirmar then puts it in use.
            inicio.Tocar("Talhão sul");
            inicio.Tocar("Confirmar");

            Inicio.Esperar(() => inicio.Pagina is Root);
            // The test expects the second Salvar in IniciarComRetas, Talhão sul, to be stored as
            // reta2.txt.
            Assert.Equal("reta2.txt", Repositorio(inicio).ArquivoEmUso);
            Assert.Equal(EstadosDoBotao.Normal, ((Root)inicio.Pagina).ModeloApresentacao.EstadoBtnGerenciarRetaAB);
        }

        [Fact]
        public void RenomearPedeONomeEGravaNaReta()
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);

            inicio.Tocar("Talhão norte");
            inicio.Tocar("Renomear");
            // DialogoDePergunta.Aberta holds the prompt that is open; the prompt must start filled
            // with the selected line's current name.
            Inicio.Esperar(() => DialogoDePergunta.Aberta != null);
            Assert.Equal("Talhão norte", DialogoDePergunta.Aberta.InitialValue);
            DialogoDePergunta.Responder("Talhão leste");

            // The test waits for the new name to appear, then checks that the old one is gone and
            // that the renamed line keeps its place ahead of Talhão sul in the repository.
            Inicio.Esperar(() => inicio.Textos.Contains("Talhão leste"));
            Assert.DoesNotContain("Talhão norte", inicio.Textos);
            Assert.Equal(new[] { "Talhão leste", "Talhão sul" }, Repositorio(inicio).Listar().Select(r => r.NomeDaReta));
        }

        [Fact]
        public void ApagarTiraARetaDaListaEDaPasta()
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);

            inicio.Tocar("Talhão norte");
            inicio.Tocar("Apagar");

            // These checks come right after the tap, without Esperar, so Apagar must have updated
            // both the list and the folder by the time Tocar returns, with no confirmation prompt.
            Assert.DoesNotContain("Talhão norte", inicio.Textos);
            Assert.Equal(new[] { "Talhão sul" }, Repositorio(inicio).Listar().Select(r => r.NomeDaReta));
        }

        [Theory]
        [InlineData("Renomear")]
        [InlineData("Apagar")]
        public void SemRetaSelecionadaNadaMuda(string botao)
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);

            // With nothing selected, neither button may open a prompt or remove a line, so both
            // seeded lines remain.
            inicio.Tocar(botao);

            Assert.Null(DialogoDePergunta.Aberta);
            Assert.Contains("Talhão norte", inicio.Textos);
            Assert.Equal(2, Repositorio(inicio).Listar().Count);
        }

        [Fact]
        public void InformacaoAbreAInformacaoDoGpsEVoltarRetorna()
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);

            // This is the singular Informação button on the management screen, not the Informações
            // entry of the pop-up.
            inicio.Tocar("Informação");
            Inicio.Esperar(() => inicio.Pagina is InformacaoDoGps);

            // The back button must return to GerenciarRetaAB rather than to the main page.
            inicio.Pagina.SendBackButtonPressed();
            Inicio.Esperar(() => inicio.Pagina is GerenciarRetaAB);
        }

        [Theory]
        [InlineData("Confirmar", "reta2.txt")]
        [InlineData("Cancelar", null)]
        public void ConfigurarListaOsArquivosEConfirmarGuardaAEscolha(string botao, string guardada)
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);

            inicio.Tocar("Configurar");
            Inicio.Esperar(() => inicio.Pagina is GerenciarConfigurarReta);
            Assert.Contains("reta1.txt", inicio.Textos);
            // Tapping a file name must show that file's properties before any button is pressed.
            inicio.Tocar("reta2.txt");
            Assert.Contains("Propriedades da reta reta2.txt", inicio.Textos);
            // Confirmar stores reta2.txt as ArquivoConfigurado; Cancelar must leave it null.
            inicio.Tocar(botao);

            Inicio.Esperar(() => inicio.Pagina is GerenciarRetaAB);
            Assert.Equal(guardada, Repositorio(inicio).ArquivoConfigurado);
            inicio.Tocar("Configurar");
            Inicio.Esperar(() => inicio.Pagina is GerenciarConfigurarReta);
            // When guardada is null, concatenating it yields just "Propriedades da reta " with its
            // trailing space, so the Cancelar case checks that the reopened screen shows no file.
            Assert.Contains("Propriedades da reta " + guardada, inicio.Textos);
        }

        /// <summary>
        /// Each row reads date;offset;name. Two good rows added to the two seeded lines give 4. A
        /// file holding only a newline adds nothing. In the third case, one row written with "1,5"
        /// rejects the whole file, so even the good first row is not added and the count stays 2.
        /// </summary>
        [Theory]
        [InlineData("2026-12-03 07:15:00;2.5;Talhão oeste\n2026-12-04 07:20:00;0;Pivô 1\n", 4, EstadosDoBotao.Normal)]
        [InlineData("\n", 2, EstadosDoBotao.Erro)]
        [InlineData("2026-12-03 07:15:00;2.5;Talhão oeste\n2026-12-05 06:00:00;1,5;Vírgula\n", 2, EstadosDoBotao.Erro)]
        public async Task ImportarAcrescentaAsRetasDoArquivo(string conteudo, int retas, EstadosDoBotao estado)
        {
            var inicio = IniciarComRetas();
            var modelo = AbrirGerenciar(inicio);
            // The import file is written into the app's data folder, which is also the folder the
            // repository uses.
            var arquivo = Path.Combine(inicio.PastaDeDados, "importar.txt");
            File.WriteAllText(arquivo, conteudo);

            // No file picker on these machines: the button ends Erro, and the file goes in after the picker.
            inicio.Tocar("Importar arquivo");
            Inicio.Esperar(() => modelo.EstadoBtnImportarArquivo == EstadosDoBotao.Erro);
            // The import is called on the view model directly and awaited, so the checks below see
            // its finished result.
            await modelo.ImportarArquivoAsync(arquivo);

            Assert.Equal(estado, modelo.EstadoBtnImportarArquivo);
            // The loading indicator must be off after the import, whether it succeeded or failed.
            Assert.False(modelo.ExibirCarregamento);
            Assert.Equal(retas, modelo.ListaDeRetas.Count);
            // The view model list and the repository must agree on the count.
            Assert.Equal(retas, Repositorio(inicio).Listar().Count);
        }

        [Fact]
        public void ExportarGravaARetaSelecionadaNumArquivo()
        {
            var inicio = IniciarComRetas();
            AbrirGerenciar(inicio);
            // The expected export takes the selected line's file name inside the repository's
            // PastaDeExportacao.
            var exportado = Path.Combine(Repositorio(inicio).PastaDeExportacao, "reta2.txt");

            inicio.Tocar("Talhão sul");
            inicio.Tocar("Exportar arquivo");

            Inicio.Esperar(() => File.Exists(exportado));
            // The export holds one row for Talhão sul: its creation time, its Deslocamento of 1.5
            // written with a point, and its name. This is the same row format the import theory
            // reads.
            Assert.Equal(new[] { "2026-12-02 09:00:00;1.5;Talhão sul" }, File.ReadAllLines(exportado));
        }

        [Fact]
        public async Task RetasGravadasVoltamAoReiniciarOPrograma()
        {
            var inicio = new Inicio();
            var arquivo = Path.Combine(inicio.PastaDeDados, "importar.txt");
            File.WriteAllText(arquivo, "2026-12-03 07:15:00;2.5;Talhão oeste\n");
            // The import runs on a fresh app that has no seeded lines.
            await AbrirGerenciar(inicio).ImportarArquivoAsync(arquivo);

            // A second Inicio opened on the same folder must list the imported line, which shows
            // it was saved to the folder and not kept only in memory.
            var reinicio = new Inicio(inicio.PastaDeDados);
            AbrirGerenciar(reinicio);

            Assert.Contains("Talhão oeste", reinicio.Textos);
        }

        private static Inicio IniciarComRetas()
        {
            // CreateTempSubdirectory makes a new, uniquely named folder on each call, so tests
            // never share saved lines.
            var pasta = Directory.CreateTempSubdirectory("irrigacao").FullName;
            // The lines are saved through a separate repository before Inicio starts, so the app
            // finds them when it loads the folder.
            var repositorio = new RepositorioRetasAB(pasta);
            // Talhão norte is saved without a Deslocamento, so it keeps the default value.
            repositorio.Salvar(new RetaAB { NomeDaReta = "Talhão norte", DataDeCriacao = new DateTime(2026, 12, 1, 8, 30, 0) });
            repositorio.Salvar(new RetaAB { NomeDaReta = "Talhão sul", DataDeCriacao = new DateTime(2026, 12, 2, 9, 0, 0), Deslocamento = 1.5 });
            return new Inicio(pasta);
        }

        /// <summary>Opens the screen from the main screen; it is laid out, as a renderer shows it, so its prompts are sent.</summary>
        private static Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar.GerenciarRetaABViewModel AbrirGerenciar(Inicio inicio)
        {
            inicio.Tocar("Gerenciar retas AB");
            Inicio.Esperar(() => inicio.Pagina is GerenciarRetaAB);
            Tela.Dispor(inicio.Pagina);
            return ((GerenciarRetaAB)inicio.Pagina).ModeloApresentacao;
        }

        /// <summary>
        /// Tests compare against what this repository reports, such as the file in use, the
        /// configured file and the listed lines.
        /// </summary>
        private static RepositorioRetasAB Repositorio(Inicio inicio) => inicio.App.Contexto.Resolve<RepositorioRetasAB>();
    }
}
