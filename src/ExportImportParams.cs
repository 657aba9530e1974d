using System.Collections.Generic;
using Brarovo.Framework.Common;
using Brarovo.Integration.AlvoVelIntegration;

namespace Brarovo.Integration.Publisher
{
    /// <summary>
    /// Holds export and import settings with both directions enabled by default; the two lists are
    /// created empty and can only be filled, never replaced, from outside.
    /// </summary>
    public sealed class ExportImportParams
    {
        public ExportImportParams()
        {
            this.UseExport = true;
            this.FilesToExport = new List<ExportImportDataRecord>();
            this.UseImport = true;
            // Imported files are deleted by default, so a caller that needs to keep them must
            // clear this explicitly.
            this.DeleteImported = true;
            this.FilesToImport = new List<ExportImportDataRecord>();
        }

        // экспортировать данные
        public bool UseExport { get; set; }
        // список записей с данными для экспорта
        public List<ExportImportDataRecord> FilesToExport { get; private set; }

        // импортировать данные
        public bool UseImport { get; set; }
        // удалять файлы с импортированными данными
        public bool DeleteImported { get; set; }
        // список файлов с данными для импорта
        public List<ExportImportDataRecord> FilesToImport { get; private set; }
    }
}
