/*
 * A bool delegate taking url, path and Millisecond, shaped like SaveFile.
 */
namespace Valnovan.CopyWeb.Codes
{
    public delegate bool MathDelegate(string url, string path, int Millisecond);
}
