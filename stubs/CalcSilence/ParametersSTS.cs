// Stands in for the CalcSilence library, which no registry serves (see README.md).
using CalcSilence.Enums;

namespace CalcSilence.SilencerParameters
{
    // Size ranges in mm (n the number of baffles, a their thickness). A fixed silencer takes each
    // range's minimum; the maxima, U, the materials and pdCorrection change nothing here.
    public class ParametersSTS
    {
        public ParametersSTS(int widthMin, int widthMax, int heightMin, int heightMax, int lengthMin, int lengthMax,
                             int aMin, int aMax, int nMin, int nMax, bool U, CasingMaterial casingMaterial,
                             SuppElementMaterial suppElementMaterial, CoatingMaterial coatingMaterial, bool pdCorrection)
        {
            WidthMin = widthMin;
            HeightMin = heightMin;
            LengthMin = lengthMin;
            AMin = aMin;
            NMin = nMin;
        }

        public int WidthMin { get; }
        public int HeightMin { get; }
        public int LengthMin { get; }
        public int AMin { get; }
        public int NMin { get; }
    }
}
