/*
 * Example payment menu: each OnGUI pass reads the Product field, and when Call Pay is pressed it
 * asks FB.Canvas.Pay for one purchaseitem of that product; the reply reaches HandleResult.
 */
using UnityEngine;
using System;
using Facebook.Unity.Example;

namespace Facebook.Unity.Example
{
    class Pay : MenuBase
    {
        /// <summary>
        /// Kept between GUI passes; starts empty.
        /// </summary>
        string payProduct = String.Empty;

        public Pay() {

        }

        protected override void GetGui()
        {
            // Runs before the button check, so the product just typed is the one sent.
            LabelAndTextField("Product: ", ref payProduct);
            if (Button("Call Pay"))
            {
                CallFBPay();
            }
            GUILayout.Space(10);
        }

        void CallFBPay()
        {
            FB.Canvas.Pay(
                        payProduct,            // Product
                        "purchaseitem",                 // Type
                        1,                              // Quantity
                        null,                           // Quantity Min
                        null,                           // Quantity Max
                        null,                           // Request ID
                        null,                           // Pricepoint ID
                        null,                           // Test Currency
                       HandleResult
                );
        }
    }
}
