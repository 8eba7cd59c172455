/*
 * Identifies buttons; click handlers compare the int value against the OnButtonClick event
 * argument.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.Analytics;

public enum ButtonTypes
{
    play,
    help,
    restart,
    back,
    open,
    next,
    facebook
}
