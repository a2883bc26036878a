// Stand-in for the FDT 1.x interfaces of the frame's FDT library (not to be had): the DTM object a
// frame hands to a DTM's ActiveX user interface, and the interface that user interface implements.
namespace Jigfdt.Fdt100
{
    /// <summary>The DTM a user interface belongs to; the frame's object also offers IFDTManagerCallback.</summary>
    public interface IDtm
    {
    }

    /// <summary>A DTM user interface the frame opens from a menu and closes again.</summary>
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }
}
