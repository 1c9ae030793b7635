// Disables the target while the checkbox's checked state equals disableWhenChecked, and enables it
// otherwise.
function disableControl(checkboxId, disableWhenChecked, targetId) {
	document.getElementById(targetId).disabled = document.getElementById(checkboxId).checked == disableWhenChecked;
}
