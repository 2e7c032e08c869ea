// Stand-in for the Protocols enumeration of the SATO label printer SDK (SATO.MLComponent):
// the protocol the printer is driven with. QrLabelPrint chooses ML_PROT_XML.
namespace SATO.MLComponent
{
    public enum Protocols
    {
        ML_PROT_XML = 0,
    }
}
