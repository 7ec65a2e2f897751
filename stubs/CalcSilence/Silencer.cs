// Stands in for the CalcSilence library, which no registry serves (see README.md).
namespace CalcSilence
{
    // One splitter silencer's figures: velocities in m/s, pressure drop in Pa, mass in kg, sound
    // power and attenuation in dB, each band array ordered 63 Hz to 8 kHz.
    public class Silencer
    {
        public string CaptionPublic { get; set; }
        public double Price { get; set; }
        public double ChannelVelocity { get; set; }
        public double FaceVelocity { get; set; }
        public double PressureDrop { get; set; }
        public double Mass { get; set; }
        public double LwA1total { get; set; }
        public double LwA2total { get; set; }
        public double AttenuationTotal { get; set; }
        public double[] Lw1 { get; set; }
        public double[] Lw2 { get; set; }
        public double[] SilencerAttenuation { get; set; }
    }
}
