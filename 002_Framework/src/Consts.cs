/// <summary>
/// Holds two compile-time string constants. Because they are const, each value is copied into every
/// assembly that uses it, so a change only takes effect after those assemblies are recompiled.
/// </summary>
internal static class Consts {
    public const string AssemblyName = "ILRuntim.Mono.Cecil";
    public const string PublicKey    = "00240000048000009400000006020000002400005253413100040000010001002b5c9f7f04346c324a3176f8d3ee823bbf2d60efdbc35f86fd9e65ea3e6cd11bcdcba3a353e55133c8ac5c4caaba581b2c6dfff2cc2d0edc43959ddb86b973300a479a82419ef489c3225f1fe429a708507bd515835160e10bc743d20ca33ab9570cfd68d479fcf0bc797a763bec5d1000f0159ef619e709d915975e87beebaf";
}
