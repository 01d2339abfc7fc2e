using System;
using System.Collections.Generic;
using System.Linq;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste
{
    /// <summary>
    /// What the line tests gave, kept while the app runs, and the plant dose that follows from it.
    /// The calibration test gives a line's flow per valve (the volume collected over the valves opened
    /// and the test time); a volume test run to its end lets the line use two neighbouring valves.
    /// At a speed, k valves give the plant its dose in dose / (k × flow) seconds, but stay open no
    /// longer than the theoretical wetted strip (twice the theoretical radius) takes to pass: the real
    /// radius is half the way travelled while they are open, the real volume what they give meanwhile.
    /// A line uses one valve while one gives the whole dose, else two once its volume test is done.
    /// </summary>
    public class ResultadosDosTestes
    {
        private static readonly double[] Velocidades = Enumerable.Range(1, 10).Select(v => (double)v).ToArray();
        private readonly ParametrosDoDispositivo parametros;
        private readonly Dictionary<int, double> vazaoPorValvula = new Dictionary<int, double>();
        private readonly HashSet<int> linhasComTesteDeVolume = new HashSet<int>();
        private NodoIrrigacaoViewModel nodoIrrigacao;

        public ResultadosDosTestes(IrrigationViewModel irrigationViewModel)
        {
            parametros = irrigationViewModel.DispControlando.Parametros;
            parametros.PropertyChanged += (s, e) => AtualizarNodo();
        }

        /// <summary>The calibration test of <paramref name="linha"/> ran to its end and <paramref name="litros"/> were collected.</summary>
        public void RegistrarCalibracao(int linha, double litros, int valvulas, double segundos)
        {
            vazaoPorValvula[linha] = litros / (valvulas * segundos);
            AtualizarNodo();
        }

        /// <summary>A volume test of <paramref name="linha"/> ran to its end.</summary>
        public void RegistrarTesteDeVolume(int linha)
        {
            linhasComTesteDeVolume.Add(linha);
            AtualizarNodo();
        }

        /// <summary>The line's values at whole speeds from 1 to 10 km/h and at the working speed; none before its calibration.</summary>
        public IReadOnlyList<ValoresCalibracao> Valores(int linha)
        {
            if (!vazaoPorValvula.TryGetValue(linha, out var vazao))
                return new ValoresCalibracao[0];
            var duasValvulas = linhasComTesteDeVolume.Contains(linha);
            return Velocidades.Concat(parametros.VelocidadeMaxima > 0 ? new double[] { parametros.VelocidadeMaxima } : new double[0])
                .Distinct().OrderBy(v => v)
                .Select(velocidade => new ValoresCalibracao(
                    velocidade.ToString("N2"),
                    duasValvulas ? Dose(vazao, 2, velocidade).Raio.ToString("N2") : "-",
                    Dose(vazao, 1, velocidade).Raio.ToString("N2"),
                    $"{Dose(vazao, ValvulasUsadas(linha, vazao, velocidade), velocidade).Volume:N2} L",
                    velocidade == parametros.VelocidadeMaxima))
                .ToList();
        }

        /// <summary>The main screen's plant dose shows, from now on, the mean real dose of the calibrated lines at the working speed.</summary>
        public void Acompanhar(NodoIrrigacaoViewModel nodo)
        {
            nodoIrrigacao = nodo;
            AtualizarNodo();
        }

        private void AtualizarNodo()
        {
            if (nodoIrrigacao == null || vazaoPorValvula.Count == 0)
                return;
            var doses = vazaoPorValvula.Select(l => Dose(l.Value, ValvulasUsadas(l.Key, l.Value, parametros.VelocidadeMaxima), parametros.VelocidadeMaxima)).ToList();
            nodoIrrigacao.RaioIrrigacaoReal = doses.Average(d => d.Raio).ToString("N2");
            nodoIrrigacao.VolumePlantaReal = $"{doses.Average(d => d.Volume):N2} L";
        }

        private int ValvulasUsadas(int linha, double vazao, double velocidade)
            => parametros.VolumePorPlantaEmLitros / vazao <= SegundosNoRaio(velocidade) || !linhasComTesteDeVolume.Contains(linha) ? 1 : 2;

        /// <summary>The seconds that the theoretical wetted strip takes to pass at this speed (km/h).</summary>
        private double SegundosNoRaio(double velocidade) => 2 * parametros.RaioDeIrrigacaoEmCentimetro * 0.036 / velocidade;

        /// <summary>The real radius (cm) and volume (L) that <paramref name="valvulas"/> valves of this flow (L/s) give at this speed (km/h).</summary>
        private (double Raio, double Volume) Dose(double vazao, int valvulas, double velocidade)
        {
            var segundos = Math.Min(parametros.VolumePorPlantaEmLitros / (valvulas * vazao), SegundosNoRaio(velocidade));
            return (velocidade / 0.036 * segundos / 2, valvulas * vazao * segundos);
        }
    }
}
