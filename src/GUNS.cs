// A gun's index in WeaponManagerR.weapons, as TJWpUI hands it to getPayItemName.
public enum GUNS {
}
