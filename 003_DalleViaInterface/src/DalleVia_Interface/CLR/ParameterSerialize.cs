using System.Xml.Serialization;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Declares no members and only reserves the type name.
    /// </summary>
    public class ParameterSerialize
    {
    }
}
