using System;
using System.Collections.Generic;
using System.Reflection;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Fetches the master rows of several orders at once: each order's ModelType picks its
        /// table, its IdList picks the rows (all rows when null) and its OnGot receives them. When
        /// every order has been answered, OnLoaded runs once. As in GotEvents, an exception thrown
        /// by an order's OnGot is swallowed, so the others and OnLoaded still run.
        /// </summary>
        public static void LoadMaster(IEnumerable<Orders.IOrder> orderList, Action OnLoaded, params RequestOption[] options)
        {
            var orders = new List<Orders.IOrder>(orderList);
            int rest = orders.Count;
            Action completed = () =>
            {
                if (--rest == 0 && OnLoaded != null)
                {
                    OnLoaded();
                }
            };
            if (rest == 0)
            {
                rest = 1;
                completed();
                return;
            }
            var linkers = UniqueComponent<MasterLinkage>.Instance.Linkers;
            foreach (var order in orders)
            {
                object table = typeof(MasterLinkage.LinkersPack).GetField(order.ModelType.ToString()).GetValue(linkers);
                Type parsedType = table.GetType().BaseType.GetGenericArguments()[0];
                object onGot = order.GetType().GetField("OnGot").GetValue(order);
                object idList = order.GetType().GetField("IdList").GetValue(order);
                object relay = typeof(RequestHelper).GetMethod("RelayOrder", BindingFlags.NonPublic | BindingFlags.Static)
                    .MakeGenericMethod(parsedType).Invoke(null, new object[] { onGot, completed });
                table.GetType().GetMethod("Get", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(table, new object[] { idList, relay, options });
            }
        }

        private static Action<List<T>> RelayOrder<T>(Action<List<T>> onGot, Action completed)
        {
            return list =>
            {
                try
                {
                    if (onGot != null)
                    {
                        onGot(list);
                    }
                }
                catch
                { }
                completed();
            };
        }
    }
}
