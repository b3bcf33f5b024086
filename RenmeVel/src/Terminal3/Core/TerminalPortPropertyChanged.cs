/*
 * Callback shape that hands over a port and the name of its changed property.
 */
namespace RenmeVel.Terminal3.Core
{
    public delegate void TerminalPortPropertyChanged(TerminalPort port, string propertyName);
}
