/*
 * Builds i inner objects, each set to its own index, and renders them as one string.
 */
namespace MemApp
{
    public class MemTarget
    {
        int m_x;
        MemInnerTarget [] m_InnerTargets;

        public MemTarget(int i)
        {
            m_x = i;
            m_InnerTargets = new MemInnerTarget[i];
            for (int inx = 0; inx < i; inx++)
            {
                m_InnerTargets[inx] = new MemInnerTarget();
                m_InnerTargets[inx].SetValue(inx);
            }
        }

        /// <summary>
        /// For i of 2 the result is "Values: 2 Inner[0]==0 Inner[1]==1 " with a trailing space.
        /// </summary>
        public override string ToString()
        {
            string s = "Values: " + m_x + " ";
            for(int inx = 0; inx < m_x; inx++)
            {
                s = s + ("Inner["+ inx + "]==" + m_InnerTargets[inx].GetValue() + " ");
            }
            return s;
        }
    }
}
