/*
 * Namespaces that some files import without using any type from them.
 */
namespace ZalleVia.Common { }
namespace ZalleVia.Xls.Document { }
