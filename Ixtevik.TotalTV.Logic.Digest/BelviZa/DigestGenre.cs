/*
 * Genre codes for digest detection; CM implicitly equals zero.
 */
namespace Ixtevik.TotalTV.Logic.Digest.BelviZa
{
    enum DigestGenre
    {
        CM, Sports = 0x0100, Baseball = 0x0101, Soccer = 0x0102, Etc = 0x0200
    };
}
