/*
 * A base screen whose Init, Update and Render do nothing until a subclass overrides them.
 * ShowMouse and HideMouse set cursor visibility on the shared Setup.game object.
 */
using Microsoft.Xna.Framework;
using TestLevelAndMovement.GUI;

namespace TestLevelAndMovement.ScreenManager
{
    public class Screen
    {
        public virtual void Init() { return; }
        public virtual void Update() { return; }
        public virtual void Render() { return; }

        public void ShowMouse()
        {
            Setup.game.IsMouseVisible = true;
            return; 
        }
        
        public void HideMouse()
        {
            Setup.game.IsMouseVisible = false;
            return; 
        }
    }
}
