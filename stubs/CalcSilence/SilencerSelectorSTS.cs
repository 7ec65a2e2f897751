// Stands in for the CalcSilence library, which no registry serves: a small model of a splitter
// silencer (see README.md).
using System;
using System.Linq;
using CalcSilence.SilencerParameters;

namespace CalcSilence.SilencersSelectors
{
    public class SilencerSelectorSTS
    {
        // Octave-band centre frequencies in Hz, 63 Hz to 8 kHz, and their A-weighting in dB.
        private static readonly double[] Frequencies = { 63, 125, 250, 500, 1000, 2000, 4000, 8000 };
        private static readonly double[] AWeighting = { -26.2, -16.1, -8.6, -3.2, 0, 1.2, 1.0, -1.1 };

        private readonly double q;
        private readonly double[] inB;

        // q in m³/h; inB the inlet sound power of each band in dB. The third argument changes
        // nothing in this stand-in.
        public SilencerSelectorSTS(double q, double[] inB, int option)
        {
            this.q = q;
            this.inB = inB;
        }

        // Null when the baffles leave no airway. Sizes are taken as double: their products
        // overflow int.
        public Silencer GetFixedSilencer(ParametersSTS parameters)
        {
            double width = parameters.WidthMin, height = parameters.HeightMin, length = parameters.LengthMin;
            double a = parameters.AMin, n = parameters.NMin;
            if (n < 1 || n * a >= width)
                return null;

            double freeWidth = width - n * a;
            double airway = freeWidth / n;
            double channelVelocity = q / 3600 / (freeWidth * height * 1e-6);
            double[] attenuation = Frequencies.Select(f => 3 * Math.Min(1, 4 * a * f / 343000) * length / airway).ToArray();
            double[] lw2 = inB.Select((lw, i) => lw - attenuation[i]).ToArray();

            double blocked = 1 - freeWidth / width;
            double hydraulicDiameter = 2 * airway * height / (airway + height);
            double mass = 7.85 * 2 * (width + height) * length * 1e-6 + 80 * n * a * height * length * 1e-9;

            var silencer = new Silencer
            {
                CaptionPublic = $"STS {parameters.WidthMin}x{parameters.HeightMin}-{parameters.LengthMin} {parameters.NMin}x{parameters.AMin}",
                FaceVelocity = q / 3600 / (width * height * 1e-6),
                ChannelVelocity = channelVelocity,
                PressureDrop = 0.6 * channelVelocity * channelVelocity
                               * (0.5 * blocked + blocked * blocked + 0.03 * length / hydraulicDiameter),
                Mass = mass,
                Price = 8 * mass,
                Lw1 = inB,
                Lw2 = lw2,
                SilencerAttenuation = attenuation,
                LwA1total = TotalA(inB),
                LwA2total = TotalA(lw2),
            };
            silencer.AttenuationTotal = silencer.LwA1total - silencer.LwA2total;
            return silencer;
        }

        // A-weighted total of the eight bands, in dB(A).
        private static double TotalA(double[] lw) =>
            10 * Math.Log10(lw.Select((l, i) => Math.Pow(10, (l + AWeighting[i]) / 10)).Sum());
    }
}
