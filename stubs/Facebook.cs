// Stand-in for the Facebook SDK (Facebook.Unity) and its sample menus' base class. A billing service:
// Canvas.Pay takes no payment and always answers that nothing was paid.
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult { string RawResult { get; } }

    public interface IPayResult : IResult { }

    public static class FB
    {
        public static class Canvas
        {
            /// <summary>
            /// The callback runs before Pay returns; the real SDK answers later, after its payment
            /// dialog closes.
            /// </summary>
            public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax,
                string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback) =>
                callback(new PayResult { RawResult = "Not paid: " + action + " of " + quantity + " x \"" + product + "\"" });

            private class PayResult : IPayResult { public string RawResult { get; set; } }
        }
    }
}

namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class MenuBase : MonoBehaviour
    {
        public string LastResponse { get; private set; }
        protected abstract void GetGui();
        protected void OnGUI() => GetGui();
        protected void LabelAndTextField(string label, ref string text) => text = GUILayout.typed.GetValueOrDefault(label, text);
        protected bool Button(string label) => GUILayout.pressed == label;
        protected void HandleResult(IResult result) => LastResponse = result.RawResult;
    }
}
