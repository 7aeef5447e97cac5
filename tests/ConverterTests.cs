/*
 * Checks the refusal values of all seven converters in CXSConvertToPDFLib: the ones returning int
 * must give 1 and the ones returning bool must give false. This must hold both before any licence
 * and after an unrecognised licence string. A null licence must make XSAddAboutLience throw
 * NullReferenceException.
 */
using System;
using XSConvertToPDFLib;
using Xunit;

namespace Tests
{
    public class ConverterTests
    {
        private static void AssertEveryConverterRefuses()
        {
            Assert.Equal(1, CXSConvertToPDFLib.XSConvertDOCToPDF("in.doc", "out.pdf"));
            Assert.Equal(1, CXSConvertToPDFLib.XSConvertHTMLToPDF("in.htm", "out.pdf"));
            Assert.Equal(1, CXSConvertToPDFLib.XSInitialize());
            Assert.False(CXSConvertToPDFLib.XSConvertOfficeToPDF("in.doc", "out.pdf"));
            Assert.False(CXSConvertToPDFLib.XSConvertOfficeToPDFWithAtrr("in.doc", "out.pdf", true, true, true));
            Assert.False(CXSConvertToPDFLib.XSConvertExcelToPDF("in.xls", "out.pdf"));
            Assert.False(CXSConvertToPDFLib.XSConvertHTMLToPDF2("in.htm", "out.pdf"));
        }

        [Fact]
        public void WithoutTheLicenceEveryConverterRefuses()
        {
            AssertEveryConverterRefuses();
            // Registering a wrong licence must change nothing visible: every converter still
            // refuses.
            CXSConvertToPDFLib.XSAddAboutLience("not-the-licence");
            AssertEveryConverterRefuses();
        }

        [Fact]
        public void ANullLicenceThrows()
        {
            Assert.Throws<NullReferenceException>(() => CXSConvertToPDFLib.XSAddAboutLience(null));
        }
    }
}
