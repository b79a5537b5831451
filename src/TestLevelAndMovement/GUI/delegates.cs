/*
 * Declares a parameterless onClick type, distinct from TestLevelAndMovement.onClick despite
 * sharing its name.
 */
namespace TestLevelAndMovement.GUI {
    internal delegate void onClick();
}
