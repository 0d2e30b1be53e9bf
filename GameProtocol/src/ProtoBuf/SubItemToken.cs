/*
 * Holds an int that only this assembly can construct with a value or read.
 */
namespace ProtoBuf {
    public struct SubItemToken {
        internal readonly int value;
        internal SubItemToken(int value) {
            this.value = value;
        }
    }
}
