/*
 * Static helpers that turn an AreaScript.Products value plus an integer tier index into names and
 * resource paths. Each product has its own ten-value enum. GetProductString casts the index to
 * that enum and uses its name. GetProductMaterial and GetProductSprite build Resources paths from
 * that name, trying a file name prefixed with the product first and an unprefixed one second.
 * GetProductName with an index returns hand-written display names for Watermelon, Coconut and
 * Hotdog only.
 */
using UnityEngine;

namespace Products
{
    public class Product
    {
        /// <summary>
        /// Declaration order is the index order: index 0 is Full and 9 is Vitamin. The names also
        /// appear in asset paths, so renaming or reordering changes which asset loads.
        /// </summary>
        public enum WatermelonProducts
        {
            Full, Sliced, BigSlice, SmallSlice, Juice, Icecream, Lollypop, Dried, Syrup, Vitamin
        }

        public enum CoconutProducts
        {
            Full, Half, Water, Shake, Shrimp, Curry, Cream, ChocolateBar, Pudding, Cake
        }

        public enum HotdogProducts
        {
            Normal, Mustard, MustardFull, Meat, Pepper, Fries, Nachos, NachosSpecial, Special, MeatFries
        }

        public enum PineappleProducts
        {
            Full, Sliced, Slice, Canned, Juice, Chicken, Icecream, Filled, Cake, Grilled
        }

        public enum PizzaProducts
        {
            /// <summary>
            /// These names are used verbatim in paths; for example, index 0 gives "z1".
            /// </summary>
            z1, z2, z3, z4, z5, z6, z7, z8, z9, z10
        }

        public enum AppleProducts
        {
            a1, a2, a3, a4, a5, a6, a7, a8, a9, a10
        }

        /// <summary>
        /// Returns the enum name, for example "Coconut".
        /// </summary>
        public static string GetProductName(AreaScript.Products product)
        {
            return product.ToString();
        }

        public static Material GetProductMaterial(AreaScript.Products product, int index)
        {
            // Coconut with index 2 gives "sprites/products/Coconut/Coconut_Water".
            var str = "sprites/products/" + product.ToString() + "/" + product.ToString() + "_";
            str += GetProductString(product, index);

            var material = Resources.Load<Material>(str);

            // Resources.Load returns null when nothing is at the path. The fallback here is
            // "sprites/products/Coconut/Water". If neither path exists, null is returned.
            if (material == null)
            {
                str = "sprites/products/" + product.ToString() + "/";
                str += GetProductString(product, index);

                material = Resources.Load<Material>(str);
            }

            return material;
        }

        /// <summary>
        /// Same two-step lookup as the material version, but loading a Sprite.
        /// </summary>
        public static Sprite GetProductSprite(AreaScript.Products product, int index)
        {
            var str = "sprites/products/" + product.ToString() + "/" + product.ToString() + "_";
            str += GetProductString(product, index);

            var sprite = Resources.Load<Sprite>(str);

            if (sprite == null)
            {
                str = "sprites/products/" + product.ToString() + "/";
                str += GetProductString(product, index);

                sprite = Resources.Load<Sprite>(str);
            }

            return sprite;
        }

        /// <summary>
        /// Casting an int to an enum does not throw. An index outside 0–9 becomes an undefined
        /// value whose ToString is the number itself, so 12 gives "12". A product with no case here
        /// gives an empty string.
        /// </summary>
        public static string GetProductString(AreaScript.Products product, int index)
        {
            var str = string.Empty;

            switch (product)
            {
                case AreaScript.Products.Watermelon: str = ((WatermelonProducts)index).ToString(); break;
                case AreaScript.Products.Hotdog: str = ((HotdogProducts)index).ToString(); break;
                case AreaScript.Products.Coconut: str = ((CoconutProducts)index).ToString(); break;
                case AreaScript.Products.Pineapple: str = ((PineappleProducts)index).ToString(); break;
                case AreaScript.Products.Pizza: str = ((PizzaProducts)index).ToString(); break;
                case AreaScript.Products.Apple: str = ((AppleProducts)index).ToString(); break;
            }


            return str;
        }

        /// <summary>
        /// Only Watermelon, Coconut and Hotdog have cases; any other product returns an empty
        /// string.
        /// </summary>
        public static string GetProductName(AreaScript.Products product, int index)
        {
            var str = string.Empty;

            switch (product)
            {
                case AreaScript.Products.Watermelon:

                    switch ((WatermelonProducts)index)
                    {
                        case WatermelonProducts.Full: str = "Whole Watermelons"; break;
                        case WatermelonProducts.Sliced: str = "Sliced Watermelons"; break;
                        case WatermelonProducts.BigSlice: str = "Big Watermelons Slices"; break;
                        case WatermelonProducts.SmallSlice: str = "Small Watermelons Slices"; break;
                        case WatermelonProducts.Juice: str = "Watermelons Juice"; break;
                        case WatermelonProducts.Icecream: str = "Watermelon Icecream"; break;
                        case WatermelonProducts.Lollypop: str = "Watermelon Lollypops"; break;
                        case WatermelonProducts.Dried: str = "Dried Watermelon"; break;
                        case WatermelonProducts.Syrup: str = "Watermelon Syrup"; break;
                        case WatermelonProducts.Vitamin: str = "Watermelon Vitamin"; break;

                        // Reached for any index outside 0–9, such as 10 or -1.
                        default: str = "Watermelon"; break;
                    }
                    break;

                case AreaScript.Products.Coconut:

                    switch ((CoconutProducts)index)
                    {
                        case CoconutProducts.Full: str = "Whole Coconuts"; break;
                        case CoconutProducts.Half: str = "Sliced Coconuts"; break;
                        case CoconutProducts.Water: str = "Coconut Water"; break;
                        case CoconutProducts.Shake: str = "Coconut Shake"; break;
                        case CoconutProducts.Shrimp: str = "Coconut Shrimp"; break;
                        case CoconutProducts.Curry: str = "Coconut Curry"; break;
                        case CoconutProducts.Cream: str = "Coconut Cream"; break;
                        case CoconutProducts.ChocolateBar: str = "Coconut Chocolate Bars"; break;
                        case CoconutProducts.Pudding: str = "Coconut Pudding"; break;
                        case CoconutProducts.Cake: str = "Coconut Cake"; break;

                        default: str = "Coconuts"; break;
                    }
                    break;

                case AreaScript.Products.Hotdog:

                    switch ((HotdogProducts)index)
                    {
                        case HotdogProducts.Normal: str = "Hotdogs"; break;
                        case HotdogProducts.Mustard: str = "Mustard Hotdogs"; break;
                        case HotdogProducts.MustardFull: str = "Full Mustard Hotdogs"; break;
                        case HotdogProducts.Meat: str = "Meat Hotdogs"; break;
                        case HotdogProducts.Pepper: str = "Pepper Hotdogs"; break;
                        case HotdogProducts.Fries: str = "Hotdog Fries"; break;
                        case HotdogProducts.Nachos: str = "Hotdog Nachos"; break;
                        case HotdogProducts.NachosSpecial: str = "Special Hotdog Nachos"; break;
                        case HotdogProducts.Special: str = "Special Hotdogs"; break;
                        case HotdogProducts.MeatFries: str = "Meat Hotdog Fries"; break;

                        default: str = "Hotdog"; break;
                    }
                    break;
            }

            return str;
        }


    }
}
