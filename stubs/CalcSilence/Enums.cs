// Stands in for the CalcSilence library, which no registry serves (see README.md).
namespace CalcSilence.Enums
{
    public enum CasingMaterial { Uninsulated }

    public enum SuppElementMaterial { GA01 }

    public enum CoatingMaterial { Inox }
}
