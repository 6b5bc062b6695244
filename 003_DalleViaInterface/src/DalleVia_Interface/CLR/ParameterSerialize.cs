using System.Xml.Serialization;
namespace DalleVia_Interface.CLR
{
    public partial class ParameterSerialize
    {
    }
}
