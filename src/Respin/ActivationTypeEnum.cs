/*
 * Lists the two kinds of activation a respin widget can carry.
 */
namespace Ace.Widgets.Respin
{
    public enum ActivationTypeEnum
    {
        Respin,
        SpinSport
    }
}
