// Stand-in for PDFLibNet, the native xpdf renderer that is not served: the type fileOP names, with no members.
namespace PDFLibNet
{
    public class PDFWrapper
    {
    }
}
