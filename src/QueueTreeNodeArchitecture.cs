/*
 * Defines the node-type paths allowed in the queue tree, each branch listed root first. There are
 * four branches: a lone create-new-task node, root to group to job, root to a dummy node, and root
 * to group to a job dummy node.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Each list holds the node types of one tree branch; the whole tree architecture is a list of such lists.
    /// </summary>
    public static class QueueTreeNodeArchitecture
    {
        private static List<List<TNodeType>> GetListofTreeArchitecture()
        {
            List<List<TNodeType>> _ListofTreeArchitecture = new List<List<TNodeType>>();

            List<TNodeType> tnt0 = new List<TNodeType>();
            List<TNodeType> tnt1 = new List<TNodeType>();
            List<TNodeType> tnt2 = new List<TNodeType>();
            List<TNodeType> tnt3 = new List<TNodeType>();

            tnt0.Add(TNodeType.CreateNewTaskNode);

            tnt1.Add(TNodeType.QueueRootNode);
            tnt1.Add(TNodeType.QueueGroupNode);
            tnt1.Add(TNodeType.QueueJobNode);

            tnt2.Add(TNodeType.QueueRootNode);
            tnt2.Add(TNodeType.QueueDummyNode);

            tnt3.Add(TNodeType.QueueRootNode);
            tnt3.Add(TNodeType.QueueGroupNode);
            tnt3.Add(TNodeType.QueueJobDummyNode);

            _ListofTreeArchitecture.Add(tnt0);
            _ListofTreeArchitecture.Add(tnt1);
            _ListofTreeArchitecture.Add(tnt2);
            _ListofTreeArchitecture.Add(tnt3);

            return _ListofTreeArchitecture;
        }

        /// <summary>
        /// Built once, when the class is first used; every caller shares the same mutable lists.
        /// </summary>
        public static List<List<TNodeType>> BatchOptimizerTreeArchitecture = GetListofTreeArchitecture();
    }
}
