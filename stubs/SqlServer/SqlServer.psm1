# Stand-in for SQL Server's SqlServer module: Invoke-Sqlcmd runs the input file with sqlite3 on
# the database file <ServerInstance>/<Database>.db and throws when sqlite3 fails.
function Invoke-Sqlcmd {
    param(
        [string]$ServerInstance,
        [string]$Database,
        [string]$Username,
        [string]$Password,
        [string]$InputFile
    )
    New-Item -ItemType Directory -Path $ServerInstance -Force | Out-Null
    $output = Get-Content -Path $InputFile -Raw | & sqlite3 -bail (Join-Path $ServerInstance "$Database.db") 2>&1
    if ($LASTEXITCODE -ne 0) { throw "Invoke-Sqlcmd failed on '$InputFile': $output" }
    $output
}
Export-ModuleMember -Function Invoke-Sqlcmd
