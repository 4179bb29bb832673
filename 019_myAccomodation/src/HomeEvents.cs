/*
 * Declares callback delegate types: fill, action and error callbacks take a sender and a
 * parameter, and the label delegates show two messages or hide them.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public delegate void fillEvent(object sender, object param);
    public delegate void actionEvent(object sender, object param);
    public delegate void errorEvent(object sender, object param);
    public delegate void showErrorLabel(string sMeldung, string sMeldung2);
    public delegate void hideErrorLabel();
    public delegate void showErrorLabel3(string sMeldung, string sMeldung2);
    public delegate void hideErrorLabel3();
}
