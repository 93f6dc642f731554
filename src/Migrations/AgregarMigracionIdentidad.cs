using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SistemaInventario.AccesoDatos.Data;

namespace SistemaInventario.AccesoDatos.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20250907004241_AgregarMigracionIdentidad")]
    public class AgregarMigracionIdentidad : Migration
    {
        /// <summary>
        /// Applying this migration changes no schema or data; it only records the migration name in
        /// the history table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
