using Belraren.view.control;


namespace Belraren.view.utils
{
    /// <summary>
    /// The value arrives as text, so handlers parse it themselves.
    /// </summary>
    public delegate void ArrowValueChanged(ArrowButton sender, string value);
}
