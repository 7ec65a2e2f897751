// Stands in for the ERICEC library, which no registry serves (see README.md).
namespace ERICEC.Enums
{
    public enum Season { Summer, Winter }

    public enum AirflowType { None, Standard, Actual }

    public enum BypassPosition { Left, Right }

    public enum PlatesDistance { Large, Small }

    public enum BypassType { None, Regulated }

    public enum MaterialType { Aluminum }
}
