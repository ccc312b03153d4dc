/*
 * Holds state shared across the program: the current language string, a timestamp, and a nested
 * container of two untyped ArrayLists that the constructor creates empty, plus a struct pairing a
 * name with an array of model strings.
 */
using System;
using System.Collections;

namespace PanelAnchise
{
    public partial class globaldatatype
    {
        public string LinguaCorrente;
        public DateTime RegInim;
        

        public globaldatatype()
        {
            // Created here so StringheGlobali is never null after construction; both of its lists
            // start empty.
            StringheGlobali = new StringheGlobaliType();
        }
        

        public class StringheGlobaliType
        {
            public ArrayList stringhelingua, stringhelinguaInd;

            public StringheGlobaliType()
            {
                stringhelingua = new ArrayList();
                stringhelinguaInd = new ArrayList();
            }
        }

        public StringheGlobaliType StringheGlobali;

        public struct TipoCentrale
        {
            public string nome;
            public string[] modello;
        }
    }
}
