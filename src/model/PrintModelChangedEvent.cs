/*
 * Declares a delegate signature for callbacks that receive a PrintModel.
 */
using Belraren.model;

namespace Belraren.model
{
    public delegate void PrintModelChangedEvent(PrintModel model);

}
