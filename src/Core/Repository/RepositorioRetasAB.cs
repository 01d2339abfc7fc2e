using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository
{
    /// <summary>
    /// The AB lines, one file per line ("reta1.txt", "reta2.txt", ...) in the folder "RetasAB" of the app's
    /// data folder. A file holds one text line per AB line: "yyyy-MM-dd HH:mm:ss;offset in metres;name"
    /// (invariant culture; the name comes last, so it may hold ';'). Import files and exported files
    /// ("RetasABExportadas") have the same format.
    /// </summary>
    public class RepositorioRetasAB
    {
        private const string FormatoDaData = "yyyy-MM-dd HH:mm:ss";

        public RepositorioRetasAB(string pastaDeDados)
        {
            Pasta = Path.Combine(pastaDeDados, "RetasAB");
            PastaDeExportacao = Path.Combine(pastaDeDados, "RetasABExportadas");
            Directory.CreateDirectory(Pasta);
        }

        public string Pasta { get; }

        public string PastaDeExportacao { get; }

        /// <summary>The file of the line that the program uses, chosen on GerenciarRetaAB.</summary>
        public string ArquivoEmUso { get; set; }

        /// <summary>The file chosen on GerenciarConfigurarReta.</summary>
        public string ArquivoConfigurado { get; set; }

        public List<RetaAB> Listar()
            => Directory.GetFiles(Pasta, "reta*.txt")
                .OrderBy(Numero)
                .Select(arquivo =>
                {
                    var reta = Ler(File.ReadAllLines(arquivo).First());
                    reta.NomeDaArquivoReta = Path.GetFileName(arquivo);
                    return reta;
                })
                .ToList();

        /// <summary>Writes the line to its file, or to a new file if it has none yet.</summary>
        public void Salvar(RetaAB reta)
        {
            if (reta.NomeDaArquivoReta == null)
                reta.NomeDaArquivoReta = $"reta{Directory.GetFiles(Pasta, "reta*.txt").Select(Numero).DefaultIfEmpty(0).Max() + 1}.txt";
            File.WriteAllText(Path.Combine(Pasta, reta.NomeDaArquivoReta), Escrever(reta) + Environment.NewLine);
        }

        /// <summary>Deletes the line's file; a deleted line is no longer in use nor chosen.</summary>
        public void Apagar(RetaAB reta)
        {
            File.Delete(Path.Combine(Pasta, reta.NomeDaArquivoReta));
            if (ArquivoEmUso == reta.NomeDaArquivoReta)
                ArquivoEmUso = null;
            if (ArquivoConfigurado == reta.NomeDaArquivoReta)
                ArquivoConfigurado = null;
        }

        /// <summary>Saves every line of the file <paramref name="caminho"/> and returns them; a line that does not read stops the import before any is saved.</summary>
        public List<RetaAB> Importar(string caminho)
        {
            var retas = File.ReadAllLines(caminho).Where(linha => !string.IsNullOrWhiteSpace(linha)).Select(Ler).ToList();
            retas.ForEach(Salvar);
            return retas;
        }

        /// <summary>Writes the line to a file of its own in the export folder and returns its path.</summary>
        public string Exportar(RetaAB reta)
        {
            Directory.CreateDirectory(PastaDeExportacao);
            var caminho = Path.Combine(PastaDeExportacao, reta.NomeDaArquivoReta);
            File.WriteAllText(caminho, Escrever(reta) + Environment.NewLine);
            return caminho;
        }

        private static int Numero(string arquivo)
            => int.TryParse(Path.GetFileNameWithoutExtension(arquivo).Substring("reta".Length), out var numero) ? numero : 0;

        private static RetaAB Ler(string linha)
        {
            var campos = linha.Split(new[] { ';' }, 3);
            return new RetaAB
            {
                DataDeCriacao = DateTime.ParseExact(campos[0], FormatoDaData, CultureInfo.InvariantCulture),
                Deslocamento = double.Parse(campos[1], NumberStyles.Float, CultureInfo.InvariantCulture),
                NomeDaReta = campos[2],
            };
        }

        private static string Escrever(RetaAB reta)
            => string.Join(";", reta.DataDeCriacao.ToString(FormatoDaData, CultureInfo.InvariantCulture),
                reta.Deslocamento.ToString(CultureInfo.InvariantCulture), reta.NomeDaReta);
    }
}
