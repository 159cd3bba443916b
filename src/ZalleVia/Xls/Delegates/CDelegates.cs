/*
 * Declares the handler signature for events that carry FunctionEventArgs.
 */
using System;

namespace ZalleVia.Xls.Delegates
{
    public delegate void FunctionEvent(object Sender, ZalleVia.Xls.EventArgs.FunctionEventArgs e);
}
