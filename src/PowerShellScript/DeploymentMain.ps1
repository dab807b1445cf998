# Deploys one setting of a release: the SQL scripts of SourcePath into the database, or the
# files of the other types through PELTANIX-Deploy-Application.ps1. Exits 1 on an error.
param(
    [string]$FileType,
    [string]$SourcePath,
    [string]$DestinationPath,
    [string]$DatabaseName,
    [string]$UserName,
    [string]$Password
)
$ErrorActionPreference = 'Stop'
try {
    # The password comes base64 encoded (Program.EncryptString).
    $PlainPassword = [System.Text.Encoding]::ASCII.GetString([System.Convert]::FromBase64String($Password))
    Write-Output "Deploying $FileType from '$SourcePath' to '$DestinationPath'"
    if ($FileType -eq 'SQL') {
        foreach ($script in Get-ChildItem -Path $SourcePath -Filter '*.sql' | Sort-Object Name) {
            Write-Output "Running SQL script $($script.Name) on database $DatabaseName"
            Invoke-Sqlcmd -ServerInstance $DestinationPath -Database $DatabaseName -Username $UserName -Password $PlainPassword -InputFile $script.FullName
        }
    }
    else {
        & (Join-Path $PSScriptRoot 'PELTANIX-Deploy-Application.ps1') -SourcePath $SourcePath -DestinationPath $DestinationPath
        if ($LASTEXITCODE -ne 0) { throw "Deployment of $FileType files failed." }
    }
    Write-Output "$FileType deployment completed"
    exit 0
}
catch {
    Write-Output "Error: $($_.Exception.Message)"
    exit 1
}
