namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao
{
    /// <summary>A row of a line's evaluation: what the line gives at one speed.</summary>
    public class ValoresCalibracao
    {
        public ValoresCalibracao(string velocidade, string duasValvulas, string umaValvula, string calibracao, bool valorEsperado)
        {
            Velocidade = velocidade;
            DuasValvulas = duasValvulas;
            UmaValvula = umaValvula;
            Calibracao = calibracao;
            ValorEsperado = valorEsperado;
        }

        /// <summary>The speed, km/h.</summary>
        public string Velocidade { get; }

        /// <summary>The real radius with two valves, cm; "-" until the line's volume test has run to its end.</summary>
        public string DuasValvulas { get; }

        /// <summary>The real radius with one valve, cm.</summary>
        public string UmaValvula { get; }

        /// <summary>The volume per plant that the valves the line uses at this speed give.</summary>
        public string Calibracao { get; }

        /// <summary>The row of the working speed, whose values the main screen shows.</summary>
        public bool ValorEsperado { get; }
    }
}
