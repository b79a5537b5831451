/*
 * Declares three void callback types; only addPlayer passes data, an integer player ID.
 */
namespace TestLevelAndMovement {
    delegate void addPlayer(int playerID);
    delegate void onClick();
    delegate void onStart();
}
