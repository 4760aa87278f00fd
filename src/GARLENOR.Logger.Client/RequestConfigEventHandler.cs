/*
 * Raised by EventSender on a config request; non-empty returned files are uploaded.
 */
using System;

namespace GARLENOR.Logger.Client
{
    public delegate RequestConfigResult RequestConfigEventHandler(object sender, EventArgs e);
}
