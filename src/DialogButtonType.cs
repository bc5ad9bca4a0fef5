/*
 * Lists the button sets a dialog can show; None is the default value.
 */
using UnityEngine;
using DG.Tweening;
using Service;
using UnityEngine.UI;

public enum DialogButtonType {
    None,
    Ok,
    Retry,
    Update,
    Confirmation
};
