/*
 * Holds one integer that starts at zero until SetValue replaces it.
 */
namespace MemApp
{
    public class MemInnerTarget
    {
        int m_y = 0;

        public void SetValue(int y)
        {
            m_y = y;
        }

        public int GetValue()
        {
            return m_y;
        }
    }
}
