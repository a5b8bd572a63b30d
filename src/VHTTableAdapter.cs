namespace LorvoRo
{
    class VHTTableAdapter
    {
        public static VHT11AX createVhtac(int index, string modName)
        {
            VHT11AX vht = new VHT11AX{ ModIndex =index, ModName = modName};
            

            return vht;
        }
    }
}
