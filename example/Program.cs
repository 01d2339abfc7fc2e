// The host's part of the tablet app, on the headless stand-in platform: it hands the app a login
// session, the controller stand-in and a screen factory, then prints the texts of the page that is
// showing. Lines on standard input act as the user: "toque TEXTO [N]" taps the (N-th) element that
// shows the text and takes a tap, "entrada N [VALOR]" types into (or empties) the page's N-th entry,
// "voltar" presses back, "fundo" taps a pop-up's background, "espere S" waits S seconds, "responda
// TEXTO" answers the prompt showing, "importe CAMINHO" gives the AB-line import the file that the
// tablet's file picker would return, and "importe CAMINHO.shp CAMINHO.dbf" the theoretical dose's
// map import the two files that its two pickers would (on another page it prints a "?" line). A
// picture that takes a tap and shows no text is printed, and tapped, under its image's file name; a
// text that is not on the page prints a "?" line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.View.Gerenciar;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Xamarin.Forms;

PlataformaSemTela.Iniciar();

// The controller's starting parameters: these, then a JSON file or Nome=Valor pairs on the command line.
var parametros = new ParametrosDoDispositivo
{
    NomeDoProduto = "Água",
    QuantidadeDeLinhas = 4,
    QuantidadeDeValvulasPorLinhas = 10,
    DistanciaEntreAsValvulasEmCentimetros = 50,
    DistanciaEntreLinhas = 3,
    TempoNoTesteDeCalibracaoPorSegundos = 10,
    CapacidadeDoTanqueEmLitros = 1000,
    CapacidadePresenteNoTanqueEmLitros = 750,
    NivelDeAlarmeEmPorcentagem = 10,
    VelocidadeMaxima = 8,
    RaioDeIrrigacaoEmCentimetro = 30,
    VolumePorPlantaEmLitros = 2,
};
foreach (var argumento in args)
{
    var par = argumento.Split('=', 2);
    if (par.Length == 2)
    {
        var propriedade = typeof(ParametrosDoDispositivo).GetProperty(par[0]) ?? throw new ArgumentException($"No parameter {par[0]}.");
        propriedade.SetValue(parametros, Convert.ChangeType(par[1], propriedade.PropertyType, CultureInfo.InvariantCulture));
    }
    else
        parametros.CopiarDe(JsonSerializer.Deserialize<ParametrosDoDispositivo>(File.ReadAllText(argumento)));
}

var controlador = new ControladorIrrigacaoSimulado(parametros);
// The app's data folder (the AB lines), kept between runs.
var app = new App(new SessaoUsuario(), false, new SinglePrecisionScreenFactory(), controlador, Path.Combine(Path.GetTempPath(), "irrigacao-exemplo"));
Imprimir();

string linha;
while ((linha = Console.ReadLine()) != null)
{
    var partes = linha.Trim().Split(' ', 2);
    var pagina = app.Contexto.CurrentPage;
    switch (partes[0])
    {
        case "toque":
            // "TEXTO N" is the N-th "TEXTO", unless the page shows "TEXTO N" itself.
            var (texto, n, fim) = (partes[1], 1, partes[1].LastIndexOf(' '));
            if (!Tela.Textos(pagina).Contains(texto) && fim > 0 && int.TryParse(texto.Substring(fim + 1), out var enesimo))
                (texto, n) = (texto.Substring(0, fim), enesimo);
            try { Tela.Tocar(pagina, texto, n); }
            catch (System.Collections.Generic.KeyNotFoundException) { Console.WriteLine($"? {linha}"); continue; }
            break;
        case "entrada":
            var entrada = partes[1].Split(' ', 2);
            Tela.Elementos(pagina).OfType<Entry>().ElementAt(int.Parse(entrada[0]) - 1).Text = entrada.Length > 1 ? entrada[1] : "";
            break;
        case "voltar": pagina.SendBackButtonPressed(); break;
        case "fundo": _ = (pagina as PopupPage)?.SendBackgroundClick(); break;
        case "espere": Thread.Sleep(TimeSpan.FromSeconds(double.Parse(partes[1], CultureInfo.InvariantCulture))); break;
        case "responda": DialogoDePergunta.Responder(partes.Length > 1 ? partes[1] : null); break;
        case "importe" when pagina is GerenciarRetaAB gerenciar: gerenciar.ModeloApresentacao.ImportarArquivoAsync(partes[1]).Wait(); break;
        case "importe" when pagina is DoseTeorica dose:
            var arquivos = partes[1].Split(' ');
            using (var shp = File.OpenRead(arquivos[0]))
            using (var dbf = File.OpenRead(arquivos[1]))
                dose.CarregarShape(shp, dbf);
            break;
        default: Console.WriteLine($"? {linha}"); continue;
    }
    Imprimir();
}

void Imprimir()
{
    var pagina = app.Contexto.CurrentPage;
    Tela.Dispor(pagina);
    Console.WriteLine($"== {pagina.GetType().Name}");
    foreach (var texto in Tela.Textos(pagina))
        Console.WriteLine(texto);
    if (DialogoDePergunta.Aberta != null)
        Console.WriteLine($"?? {DialogoDePergunta.Aberta.Title}: {DialogoDePergunta.Aberta.Message} [{DialogoDePergunta.Aberta.InitialValue}]");
}
