/*
 * Declares an empty marker interface that the Android AdInterstitial class implements.
 */
namespace futbolafricano.Admob;

public interface IAdInterstitial
{
}
