/*
 * Declares the handler signature for set-privacy-flags responses: sender plus the matching
 * argument object.
 */
using Bluegiga.BLE.Responses.GAP;
using System;

namespace Bluegiga.BLE.Responses.GAP
{
    public delegate void SetPrivacyFlagsEventHandler(Object sender, SetPrivacyFlagsEventArgs e);
}
